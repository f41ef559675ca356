/*
 * Holds one person's details as the JSON body of a create call. Callers either use the
 * parameterless constructor and then the setters, or the optional-argument constructor, which
 * copies each argument into its property. Every member is nullable and marked EmitDefaultValue =
 * false, so anything left null is left out of the JSON instead of being sent as null. The nested
 * enums are written as their EnumMember strings by StringEnumConverter, and the list members let
 * one person carry several names, race codes, local ids and parent or guardian names.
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
    /// IdentityCreateRequest: the person sent to the identities service to get a new state id.
    /// </summary>
    [DataContract]
    public partial class IdentityCreateRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum GenerationCodeSuffixEnum
        {
        }

        /// <summary>
        /// Race codes travel as a list, so a person can carry several. Each is written as its
        /// EnumMember string, so a list of Asian and White becomes ["Asian","White"].
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum RaceCodesEnum
        {
            [EnumMember(Value = "AmericanIndian")]
            AmericanIndian = 1,
            [EnumMember(Value = "Asian")]
            Asian = 2,
            [EnumMember(Value = "Black")]
            Black = 3,
            [EnumMember(Value = "PacificIslander")]
            PacificIslander = 4,
            [EnumMember(Value = "White")]
            White = 5
        }

        /// <summary>
        /// Numbered from 1, so the value 0 matches no member, and an unset sex is left as null on
        /// the nullable property. Value 3 is NotSelected here, while
        /// IdentitySearchRequest.SexTypeEnum names 3 Unknown, so a numeric cast between the two
        /// enums changes the string that is sent.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SexTypeEnum
        {
            [EnumMember(Value = "Male")]
            Male = 1,
            [EnumMember(Value = "Female")]
            Female = 2,
            [EnumMember(Value = "NotSelected")]
            NotSelected = 3
        }

        public IdentityCreateRequest() { }

        /// <summary>
        /// Assigns the arguments one to one. Lists are stored as the references passed, not copied,
        /// so later changes to the caller's list show up in the request.
        /// </summary>
        public IdentityCreateRequest(DateTime? birthDate = default, Location birthLocation = default, string firstName = default, GenerationCodeSuffixEnum? generationCodeSuffix = default, string lastSurname = default, string middleName = default, List<Name> names = default, Guid? searchKey = default, List<RaceCodesEnum> raceCodes = default, bool? multipleBirthStatus = default, bool? hispanicLatinoEthnicity = default, List<Local> localIds = default, SexTypeEnum? selfDescribedSexType = default, List<ParentGuardianName> parentGuardianNames = default)
        {
            this.BirthDate = birthDate;
            this.BirthLocation = birthLocation;
            this.FirstName = firstName;
            this.GenerationCodeSuffix = generationCodeSuffix;
            this.LastSurname = lastSurname;
            this.MiddleName = middleName;
            this.Names = names;
            this.SearchKey = searchKey;
            this.RaceCodes = raceCodes;
            this.MultipleBirthStatus = multipleBirthStatus;
            this.HispanicLatinoEthnicity = hispanicLatinoEthnicity;
            this.LocalIds = localIds;
            this.SelfDescribedSexType = selfDescribedSexType;
            this.ParentGuardianNames = parentGuardianNames;
        }

        /// <summary>
        /// Read and written through SwaggerDateConverter instead of Json.NET's default DateTime
        /// handling.
        /// </summary>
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

        [DataMember(Name = "names", EmitDefaultValue = false)]
        public List<Name> Names { get; set; }

        /// <summary>
        /// Uses the same JSON name and Guid? type as IdentitySearchResponse.SearchKey.
        /// </summary>
        [DataMember(Name = "searchKey", EmitDefaultValue = false)]
        public Guid? SearchKey { get; set; }

        [DataMember(Name = "raceCodes", EmitDefaultValue = false)]
        public List<RaceCodesEnum> RaceCodes { get; set; }

        /// <summary>
        /// The request names these multipleBirthStatus and hispanicLatinoEthnicity, while
        /// IdentityResponse uses multipleBirthIndicator and isHispanicLatino, so copying between
        /// the two needs explicit mapping. A value of false is still written, because only null is
        /// the default of bool?.
        /// </summary>
        [DataMember(Name = "multipleBirthStatus", EmitDefaultValue = false)]
        public bool? MultipleBirthStatus { get; set; }

        [DataMember(Name = "hispanicLatinoEthnicity", EmitDefaultValue = false)]
        public bool? HispanicLatinoEthnicity { get; set; }

        [DataMember(Name = "localIds", EmitDefaultValue = false)]
        public List<Local> LocalIds { get; set; }

        [DataMember(Name = "selfDescribedSexType", EmitDefaultValue = false)]
        public SexTypeEnum? SelfDescribedSexType { get; set; }

        [DataMember(Name = "parentGuardianNames", EmitDefaultValue = false)]
        public List<ParentGuardianName> ParentGuardianNames { get; set; }
    }
}
