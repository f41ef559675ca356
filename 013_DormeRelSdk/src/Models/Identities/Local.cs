/*
 * Describes one local identifier of a person: the id, an email, a role description, the kind of id
 * and the education organization it belongs to. It is used in IdentityCreateRequest.LocalIds and
 * IdentityResponse.Locals, and ToJson gives an indented JSON view of a single entry.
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
    /// Local: a local id of the person at an education organization.
    /// </summary>
    [DataContract]
    public partial class Local
    {
        /// <summary>
        /// Numbered from 1 and written as the EnumMember strings. Reading a string that matches no
        /// member makes StringEnumConverter fail.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeDescriptionEnum
        {
            [EnumMember(Value = "Student")]
            Student = 1,
            [EnumMember(Value = "Staff")]
            Staff = 2,
            [EnumMember(Value = "RalvoBexCreatedNewId")]
            RalvoBexCreatedNewId = 3
        }

        [DataMember(Name = "localPersonId", EmitDefaultValue = false)]
        public string LocalPersonId { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "wiseSecureRoleDescription", EmitDefaultValue = false)]
        public string WiseSecureRoleDescription { get; set; }

        [DataMember(Name = "typeDescription", EmitDefaultValue = false)]
        public TypeDescriptionEnum? TypeDescription { get; set; }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public int? EducationOrganizationId { get; set; }

        /// <summary>
        /// Uses Json.NET with the DataMember names, so null members are left out of the text.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
