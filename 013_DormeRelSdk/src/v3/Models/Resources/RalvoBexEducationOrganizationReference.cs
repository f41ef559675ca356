using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexEducationOrganizationReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexEducationOrganizationReference" /> class.
        /// </summary>
        public RalvoBexEducationOrganizationReference(int? educationOrganizationId = default(int?), Link link = default(Link))
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets EducationOrganizationId
        /// </summary>
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public int? EducationOrganizationId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }
}
