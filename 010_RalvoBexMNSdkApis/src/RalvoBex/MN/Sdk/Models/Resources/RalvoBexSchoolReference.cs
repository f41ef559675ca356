using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSchoolReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSchoolReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexSchoolReference() { }

        public RalvoBexSchoolReference(int? schoolId = default, object unused1 = null)
        {
            this.SchoolId = schoolId;
        }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }
    }
}
