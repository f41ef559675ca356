using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSessionReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSessionReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexSessionReference() { }

        public RalvoBexSessionReference(int? schoolId = default, int? schoolYear = default, string sessionName = default, object unused3 = null)
        {
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
        }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }
    }
}
