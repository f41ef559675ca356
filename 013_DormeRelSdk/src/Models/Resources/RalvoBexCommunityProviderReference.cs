using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexCommunityProviderReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexCommunityProviderReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        public RalvoBexCommunityProviderReference(long? communityProviderId = default(long?), Link link = default(Link))
        {
            this.CommunityProviderId = communityProviderId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets CommunityProviderId
        /// </summary>
        [DataMember(Name="communityProviderId", EmitDefaultValue=false)]
        public long? CommunityProviderId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }
}
