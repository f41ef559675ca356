using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseOfferingReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseOfferingReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCourseOfferingReference() { }

        public RalvoBexCourseOfferingReference(string localCourseCode = default, int? schoolId = default, int? schoolYear = default, string sessionName = default, object unused4 = null)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
        }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }
    }
}
