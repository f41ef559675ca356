/*
 * Identifies a calendar by calendar code, school id and school year. This is the key that
 * RalvoBexCalendarDate uses to point at its calendar instead of holding the calendar itself.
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
    /// RalvoBexCalendarReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexCalendarReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendarReference" /> class.
        /// </summary>
        public RalvoBexCalendarReference() { }

        /// <summary>
        /// SchoolId is long? and SchoolYear is int?. Both are nullable, so a value of 0 is still
        /// written and only null is dropped.
        /// </summary>
        public RalvoBexCalendarReference(string calendarCode = default, long? schoolId = default, int? schoolYear = default)
        {
            this.CalendarCode = calendarCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "calendarCode", EmitDefaultValue = false)]
        public string CalendarCode { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
