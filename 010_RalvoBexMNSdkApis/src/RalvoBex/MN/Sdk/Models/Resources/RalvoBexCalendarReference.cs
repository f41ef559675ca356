using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCalendarReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendarReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCalendarReference() { }

        public RalvoBexCalendarReference(string calendarCode = default, int? schoolId = default, int? schoolYear = default, object unused3 = null)
        {
            this.CalendarCode = calendarCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "calendarCode", EmitDefaultValue = false)]
        public string CalendarCode { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
