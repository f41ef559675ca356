/*
 * Models one person as returned by the identities endpoints: names and aliases, birth details, sex
 * and race, local ids, enrollments and a score. It has no explicit constructor, so it is built
 * with the implicit parameterless one and filled through setters. Every member is nullable, and
 * anything absent from the JSON stays null. Enrollments nest from IdentityResponse to
 * IdentityEnrollment to IdentityEnrollmentSchool to IdentityEnrollmentLocalEducationAgency, and
 * each level is its own data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentityResponse
    /// </summary>
    [DataContract]
    public partial class IdentityResponse
    {
        [DataMember(Name = "uniqueId", EmitDefaultValue = false)]
        public string UniqueId { get; set; }

        /// <summary>
        /// Nullable, so a response without a score can be told apart from a score of 0.
        /// </summary>
        [DataMember(Name = "score", EmitDefaultValue = false)]
        public double? Score { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        /// <summary>
        /// GenerationCodeSuffix, SexType and RaceCodes are plain strings here, unlike the enums on
        /// the request types. Whatever text the service sends is kept as it is, with no
        /// StringEnumConverter mapping, and turning it back into request enums is left to the
        /// caller.
        /// </summary>
        [DataMember(Name = "generationCodeSuffix", EmitDefaultValue = false)]
        public string GenerationCodeSuffix { get; set; }

        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "birthLocation", EmitDefaultValue = false)]
        public Location BirthLocation { get; set; }

        [DataMember(Name = "birthOrder", EmitDefaultValue = false)]
        public int? BirthOrder { get; set; }

        [DataMember(Name = "multipleBirthIndicator", EmitDefaultValue = false)]
        public bool? MultipleBirthIndicator { get; set; }

        [DataMember(Name = "sexType", EmitDefaultValue = false)]
        public string SexType { get; set; }

        [DataMember(Name = "raceKey", EmitDefaultValue = false)]
        public string RaceKey { get; set; }

        [DataMember(Name = "raceCodes", EmitDefaultValue = false)]
        public List<string> RaceCodes { get; set; }

        [DataMember(Name = "isHispanicLatino", EmitDefaultValue = false)]
        public bool? IsHispanicLatino { get; set; }

        /// <summary>
        /// Null when the JSON has no inactiveUniqueIds entry, not an empty list. The same holds for
        /// every list member here.
        /// </summary>
        [DataMember(Name = "inactiveUniqueIds", EmitDefaultValue = false)]
        public List<string> InactiveUniqueIds { get; set; }

        [DataMember(Name = "names", EmitDefaultValue = false)]
        public List<Name> Names { get; set; }

        [DataMember(Name = "parentGuardianNames", EmitDefaultValue = false)]
        public List<ParentGuardianName> ParentGuardianNames { get; set; }

        [DataMember(Name = "enrollments", EmitDefaultValue = false)]
        public List<IdentityEnrollment> Enrollments { get; set; }

        [DataMember(Name = "locals", EmitDefaultValue = false)]
        public List<Local> Locals { get; set; }
    }

    /// <summary>
    /// IdentityEnrollment
    /// </summary>
    [DataContract]
    public partial class IdentityEnrollment
    {
        /// <summary>
        /// SchoolYear is int?, so 0 and null are distinct, and only null is left out when the
        /// object is serialized again.
        /// </summary>
        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "school", EmitDefaultValue = false)]
        public IdentityEnrollmentSchool School { get; set; }

        [DataMember(Name = "entryGradeLevelDescriptor", EmitDefaultValue = false)]
        public string EntryGradeLevelDescriptor { get; set; }

        [DataMember(Name = "entryDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EntryDate { get; set; }

        /// <summary>
        /// Both enrollment dates go through SwaggerDateConverter, and a null ExitWithdrawDate is
        /// absent from the output.
        /// </summary>
        [DataMember(Name = "exitWithdrawDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ExitWithdrawDate { get; set; }
    }

    /// <summary>
    /// IdentityEnrollmentSchool
    /// </summary>
    [DataContract]
    public partial class IdentityEnrollmentSchool
    {
        /// <summary>
        /// SchoolId is int? here, while RalvoBexCalendarReference uses long? for its schoolId.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }

        [DataMember(Name = "localEducationAgency", EmitDefaultValue = false)]
        public IdentityEnrollmentLocalEducationAgency LocalEducationAgency { get; set; }
    }

    /// <summary>
    /// IdentityEnrollmentLocalEducationAgency
    /// </summary>
    [DataContract]
    public partial class IdentityEnrollmentLocalEducationAgency
    {
        [DataMember(Name = "localEducationAgencyId", EmitDefaultValue = false)]
        public int? LocalEducationAgencyId { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }
    }
}
