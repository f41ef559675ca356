/*
 * Holds one alternate name as first, middle and last parts, used in the Names lists of
 * IdentityCreateRequest and IdentityResponse. Any part left null is omitted when serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// Name: another name the person is known by.
    /// </summary>
    [DataContract]
    public partial class Name
    {
        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }
    }
}
