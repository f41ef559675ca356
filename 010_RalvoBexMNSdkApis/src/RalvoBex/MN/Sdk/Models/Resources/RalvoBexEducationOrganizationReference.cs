using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexEducationOrganizationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexEducationOrganizationReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexEducationOrganizationReference() { }

        public RalvoBexEducationOrganizationReference(int? educationOrganizationId = default, object unused1 = null)
        {
            this.EducationOrganizationId = educationOrganizationId;
        }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public int? EducationOrganizationId { get; set; }
    }
}
