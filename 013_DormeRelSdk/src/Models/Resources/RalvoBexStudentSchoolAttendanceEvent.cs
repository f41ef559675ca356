/*
 * Records a single attendance event for a student at a school within a session, serialized with
 * ToJson. The constructor keeps seven of its fourteen parameters: the identifying references, the
 * category, the date and the duration. Every property can also be set directly. Null members are
 * omitted from the JSON, and EventDate goes through SwaggerDateConverter.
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
    /// RalvoBexStudentSchoolAttendanceEvent
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSchoolAttendanceEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolAttendanceEvent" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentSchoolAttendanceEvent() { }

        /// <summary>
        /// eventDuration is the eleventh parameter (index 10) and comes after four parameters that
        /// are not kept. A positional call must therefore pass six earlier values plus four
        /// placeholders. Naming it instead, as in eventDuration: 1.5, sets EventDuration to 1.5
        /// without them.
        /// </summary>
        public RalvoBexStudentSchoolAttendanceEvent(string id = default, string attendanceEventCategoryDescriptor = default, DateTime? eventDate = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSessionReference sessionReference = default, RalvoBexStudentReference studentReference = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, double? eventDuration = default, object unused11 = null, object unused12 = null, object unused13 = null)
        {
            this.Id = id;
            this.AttendanceEventCategoryDescriptor = attendanceEventCategoryDescriptor;
            this.EventDate = eventDate;
            this.SchoolReference = schoolReference;
            this.SessionReference = sessionReference;
            this.StudentReference = studentReference;
            this.EventDuration = eventDuration;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "attendanceEventCategoryDescriptor", EmitDefaultValue = false)]
        public string AttendanceEventCategoryDescriptor { get; set; }

        [DataMember(Name = "eventDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EventDate { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "sessionReference", EmitDefaultValue = false)]
        public RalvoBexSessionReference SessionReference { get; set; }

        /// <summary>
        /// A duration of 0 is written, because the default of double? is null. Leaving the value
        /// null removes eventDuration from the output.
        /// </summary>
        [DataMember(Name = "eventDuration", EmitDefaultValue = false)]
        public double? EventDuration { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
