/*
 * Models a calendar resource: its id, a calendar code, the school and school year it belongs to as
 * reference objects, and a calendar type descriptor string. It is built either empty or through
 * the optional-argument constructor, which copies each argument unchanged. ToJson renders the
 * whole object, nested references included, as indented JSON with nulls left out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexCalendar
    /// </summary>
    [DataContract]
    public partial class RalvoBexCalendar
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendar" /> class.
        /// </summary>
        public RalvoBexCalendar() { }

        public RalvoBexCalendar(string id = default, string calendarCode = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, string calendarTypeDescriptor = default)
        {
            this.Id = id;
            this.CalendarCode = calendarCode;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.CalendarTypeDescriptor = calendarTypeDescriptor;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "calendarCode", EmitDefaultValue = false)]
        public string CalendarCode { get; set; }

        /// <summary>
        /// School and school year are held as reference objects instead of plain ids, so the JSON
        /// nests them under schoolReference and schoolYearTypeReference.
        /// </summary>
        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        [DataMember(Name = "calendarTypeDescriptor", EmitDefaultValue = false)]
        public string CalendarTypeDescriptor { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
