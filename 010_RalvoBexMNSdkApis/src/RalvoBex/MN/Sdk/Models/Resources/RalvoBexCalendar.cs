/*
 * Models a calendar resource: an id, a calendar code, school and school-year references, a type
 * descriptor, a list of grade levels and an extension object. It is filled through the
 * optional-parameter constructor or the setters. ToJson writes indented JSON with Json.NET that
 * holds only DataMember properties, under their Name values, and leaves out null members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCalendar
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendar" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCalendar() { }

        /// <summary>
        /// One unused slot sits between gradeLevels and ext, so ext is the eighth parameter; a
        /// positional caller must pass a placeholder seventh to reach it. The gradeLevels list is
        /// stored by reference, not copied.
        /// </summary>
        public RalvoBexCalendar(string id = default, string calendarCode = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, string calendarTypeDescriptor = default, List<RalvoBexCalendarGradeLevel> gradeLevels = default, object unused6 = null, CalendarExtensions ext = default)
        {
            this.Id = id;
            this.CalendarCode = calendarCode;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.CalendarTypeDescriptor = calendarTypeDescriptor;
            this.GradeLevels = gradeLevels;
            this.Ext = ext;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "calendarCode", EmitDefaultValue = false)]
        public string CalendarCode { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        [DataMember(Name = "calendarTypeDescriptor", EmitDefaultValue = false)]
        public string CalendarTypeDescriptor { get; set; }

        /// <summary>
        /// A null list is omitted; an empty list is written as an empty array.
        /// </summary>
        [DataMember(Name = "gradeLevels", EmitDefaultValue = false)]
        public List<RalvoBexCalendarGradeLevel> GradeLevels { get; set; }

        /// <summary>
        /// The extension object is serialized under the key "_ext", not "ext", and is omitted while
        /// null.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public CalendarExtensions Ext { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Key names come from the DataMember Name values, not from the C# property names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
