/*
 * Models a search reply as a Guid key, a status string and a list of results. Each
 * IdentitySearchResult holds its own list of IdentityResponse matches, so a single match is
 * reached as SearchResponses[i].Responses[j].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentitySearchResponse
    /// </summary>
    [DataContract]
    public partial class IdentitySearchResponse
    {
        [DataMember(Name = "searchKey", EmitDefaultValue = false)]
        public Guid? SearchKey { get; set; }

        /// <summary>
        /// Status is kept as raw text, and no values for it are defined here.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "searchResponses", EmitDefaultValue = false)]
        public List<IdentitySearchResult> SearchResponses { get; set; }
    }

    /// <summary>
    /// IdentitySearchResult
    /// </summary>
    [DataContract]
    public partial class IdentitySearchResult
    {
        [DataMember(Name = "responses", EmitDefaultValue = false)]
        public List<IdentityResponse> Responses { get; set; }
    }
}
