/*
 * Holds the name parts and type of a parent or guardian, for the ParentGuardianNames lists on
 * IdentityCreateRequest and IdentityResponse.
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
    /// ParentGuardianName: a parent or guardian of the person.
    /// </summary>
    [DataContract]
    public partial class ParentGuardianName
    {
        /// <summary>
        /// The only member is Guardian, with value 4, written as "Guardian". A null TypeDescription
        /// is left out, and reading any other string makes StringEnumConverter fail.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeDescriptionEnum
        {
            [EnumMember(Value = "Guardian")]
            Guardian = 4
        }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        [DataMember(Name = "typeDescription", EmitDefaultValue = false)]
        public TypeDescriptionEnum? TypeDescription { get; set; }
    }
}
