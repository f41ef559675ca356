using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexLocalEducationAgencyReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexLocalEducationAgencyReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexLocalEducationAgencyReference" /> class.
        /// </summary>
        public RalvoBexLocalEducationAgencyReference(long? localEducationAgencyId = default(long?), Link link = default(Link))
        {
            this.LocalEducationAgencyId = localEducationAgencyId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets LocalEducationAgencyId
        /// </summary>
        [DataMember(Name="localEducationAgencyId", EmitDefaultValue=false)]
        public long? LocalEducationAgencyId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }
}
