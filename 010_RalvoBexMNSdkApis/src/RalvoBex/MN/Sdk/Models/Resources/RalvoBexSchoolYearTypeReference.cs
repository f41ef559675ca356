using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSchoolYearTypeReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSchoolYearTypeReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexSchoolYearTypeReference() { }

        public RalvoBexSchoolYearTypeReference(int? schoolYear = default, object unused1 = null)
        {
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
