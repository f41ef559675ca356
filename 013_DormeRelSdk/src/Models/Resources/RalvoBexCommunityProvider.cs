/*
 * Data contract for a community provider record holding an integer id and an institution name;
 * each member is left out of serialized output while it is null.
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
    /// RalvoBexCommunityProvider
    /// </summary>
    [DataContract]
    public partial class RalvoBexCommunityProvider
    {
        /// <summary>
        /// A nullable int, so 0 is still written and only null is skipped.
        /// </summary>
        [DataMember(Name = "communityProviderId", EmitDefaultValue = false)]
        public int? CommunityProviderId { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }
    }
}
