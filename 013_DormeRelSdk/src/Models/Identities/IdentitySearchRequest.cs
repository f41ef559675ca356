/*
 * Holds one set of person criteria for an identity search. The criteria can be names and birth
 * details, or ids such as a state id or a local person id together with an education organization
 * id. Only the members that are set reach the JSON, because each is nullable and marked
 * EmitDefaultValue = false. A request with only StateId set therefore serializes to a single
 * stateId property.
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
    /// IdentitySearchRequest: one set of search criteria sent to the identities search.
    /// The third constructor position is passed as null by every caller and is not kept.
    /// </summary>
    [DataContract]
    public partial class IdentitySearchRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum GenerationCodeSuffixEnum
        {
        }

        /// <summary>
        /// Value 3 is named Unknown here and written as "Unknown", unlike
        /// IdentityCreateRequest.SexTypeEnum, where 3 is NotSelected.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SexTypeEnum
        {
            [EnumMember(Value = "Male")]
            Male = 1,
            [EnumMember(Value = "Female")]
            Female = 2,
            [EnumMember(Value = "Unknown")]
            Unknown = 3
        }

        public IdentitySearchRequest() { }

        /// <summary>
        /// Parameters after the dropped slot sit one position off from the property order.
        /// Positional calls must fill that slot to keep firstName and the later arguments aligned,
        /// which named arguments avoid.
        /// </summary>
        public IdentitySearchRequest(DateTime? birthDate = default, Location birthLocation = default, object unused2 = null, string firstName = default, GenerationCodeSuffixEnum? generationCodeSuffix = default, string lastSurname = default, string middleName = default, SexTypeEnum? sexType = default, string stateId = default, string localPersonId = default, int? educationOrganizationId = default)
        {
            this.BirthDate = birthDate;
            this.BirthLocation = birthLocation;
            this.FirstName = firstName;
            this.GenerationCodeSuffix = generationCodeSuffix;
            this.LastSurname = lastSurname;
            this.MiddleName = middleName;
            this.SexType = sexType;
            this.StateId = stateId;
            this.LocalPersonId = localPersonId;
            this.EducationOrganizationId = educationOrganizationId;
        }

        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "birthLocation", EmitDefaultValue = false)]
        public Location BirthLocation { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "generationCodeSuffix", EmitDefaultValue = false)]
        public GenerationCodeSuffixEnum? GenerationCodeSuffix { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        [DataMember(Name = "sexType", EmitDefaultValue = false)]
        public SexTypeEnum? SexType { get; set; }

        [DataMember(Name = "stateId", EmitDefaultValue = false)]
        public string StateId { get; set; }

        /// <summary>
        /// These use the same JSON names as the localPersonId and educationOrganizationId members
        /// of Local.
        /// </summary>
        [DataMember(Name = "localPersonId", EmitDefaultValue = false)]
        public string LocalPersonId { get; set; }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public int? EducationOrganizationId { get; set; }
    }
}
