/*
 * Models a student's association with an education organization. Two references identify the pair,
 * and the remaining members carry demographic, contact, program and identification data, mostly as
 * lists of small nested models. The constructor copies each argument into its property. ToJson
 * serializes the whole object graph to indented JSON through the DataContract attributes, and any
 * property whose value is null is left out of that output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociation" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociation() { }

        /// <summary>
        /// Every parameter is optional and named after its property. For example, new
        /// RalvoBexStudentEducationOrganizationAssociation(studentReference: s) sets only
        /// StudentReference and leaves everything else null. Languages is the one property with no
        /// parameter.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociation(string id = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexStudentReference studentReference = default, List<RalvoBexStudentEducationOrganizationAssociationAddress> addresses = default, List<RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin> ancestryEthnicOrigins = default, string birthSex = default, List<RalvoBexStudentEducationOrganizationAssociationCohortYear> cohortYears = default, List<RalvoBexStudentEducationOrganizationAssociationDisability> disabilities = default, List<RalvoBexStudentEducationOrganizationAssociationElectronicMail> electronicMails = default, bool? hispanicLatinoEthnicity = default, List<RalvoBexStudentEducationOrganizationAssociationInternationalAddress> internationalAddresses = default, string isPreK = default, string levelOfEducationCompletedDescriptor = default, string limitedEnglishProficiencyDescriptor = default, string loginId = default, string profileThumbnail = default, List<RalvoBexStudentEducationOrganizationAssociationProgramParticipation> programParticipations = default, List<RalvoBexStudentEducationOrganizationAssociationRace> races = default, string sexDescriptor = default, List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> studentCharacteristics = default, List<RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> studentIdentificationCodes = default, List<RalvoBexStudentEducationOrganizationAssociationStudentIndicator> studentIndicators = default, List<RalvoBexStudentEducationOrganizationAssociationTelephone> telephones = default, List<RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> tribalAffiliations = default, string webSite = default, StudentEducationOrganizationAssociationExtensions ext = default)
        {
            // Id is stored as passed. Nothing here generates or checks it, and a null Id is simply
            // omitted from JSON.
            this.Id = id;
            // Both references are stored as the caller's objects, so changing them later also
            // changes what this instance serializes.
            this.EducationOrganizationReference = educationOrganizationReference;
            this.StudentReference = studentReference;
            // Each list argument is kept as the same object, not a copy, and is not checked for
            // null, emptiness or duplicate entries.
            this.Addresses = addresses;
            this.AncestryEthnicOrigins = ancestryEthnicOrigins;
            this.BirthSex = birthSex;
            this.CohortYears = cohortYears;
            this.Disabilities = disabilities;
            this.ElectronicMails = electronicMails;
            // Passing nothing leaves the flag null, which is different from false.
            this.HispanicLatinoEthnicity = hispanicLatinoEthnicity;
            this.InternationalAddresses = internationalAddresses;
            // IsPreK is a string, so any text passed is stored and serialized unchanged, without
            // parsing.
            this.IsPreK = isPreK;
            this.LevelOfEducationCompletedDescriptor = levelOfEducationCompletedDescriptor;
            this.LimitedEnglishProficiencyDescriptor = limitedEnglishProficiencyDescriptor;
            this.LoginId = loginId;
            this.ProfileThumbnail = profileThumbnail;
            this.ProgramParticipations = programParticipations;
            this.Races = races;
            this.SexDescriptor = sexDescriptor;
            this.StudentCharacteristics = studentCharacteristics;
            this.StudentIdentificationCodes = studentIdentificationCodes;
            this.StudentIndicators = studentIndicators;
            this.Telephones = telephones;
            this.TribalAffiliations = tribalAffiliations;
            this.WebSite = webSite;
            // Ext is the only non-list complex value besides the two references, and it is set
            // here last.
            this.Ext = ext;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "ancestryEthnicOrigins", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin> AncestryEthnicOrigins { get; set; }

        /// <summary>
        /// Written under the "_ext" key when not null, as a nested object serialized by its own
        /// attributes.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentEducationOrganizationAssociationExtensions Ext { get; set; }

        [DataMember(Name = "limitedEnglishProficiencyDescriptor", EmitDefaultValue = false)]
        public string LimitedEnglishProficiencyDescriptor { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, HispanicLatinoEthnicity = null writes no key. False is not
        /// the default of bool?, so it writes "hispanicLatinoEthnicity": false.
        /// </summary>
        [DataMember(Name = "hispanicLatinoEthnicity", EmitDefaultValue = false)]
        public bool? HispanicLatinoEthnicity { get; set; }

        /// <summary>
        /// Languages is not set by the constructor. It is filled only by direct assignment or by
        /// deserialization, and stays out of ToJson output while null.
        /// </summary>
        [DataMember(Name = "languages", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationLanguage> Languages { get; set; }

        [DataMember(Name = "races", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationRace> Races { get; set; }

        [DataMember(Name = "disabilities", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationDisability> Disabilities { get; set; }

        [DataMember(Name = "studentCharacteristics", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic> StudentCharacteristics { get; set; }

        [DataMember(Name = "studentIndicators", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentIndicator> StudentIndicators { get; set; }

        [DataMember(Name = "electronicMails", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationElectronicMail> ElectronicMails { get; set; }

        [DataMember(Name = "loginId", EmitDefaultValue = false)]
        public string LoginId { get; set; }

        [DataMember(Name = "studentIdentificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentIdentificationCode> StudentIdentificationCodes { get; set; }

        [DataMember(Name = "tribalAffiliations", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationTribalAffiliation> TribalAffiliations { get; set; }

        /// <summary>
        /// Id is null until set, so an instance serialized before assignment has no "id" key.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The organization reference is written as a nested object holding its id and link, each
        /// omitted when null.
        /// </summary>
        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        /// <summary>
        /// An empty Addresses list is not the default value, so it writes "addresses": [], while a
        /// null list writes nothing.
        /// </summary>
        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationAddress> Addresses { get; set; }

        [DataMember(Name = "birthSex", EmitDefaultValue = false)]
        public string BirthSex { get; set; }

        [DataMember(Name = "cohortYears", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationCohortYear> CohortYears { get; set; }

        [DataMember(Name = "internationalAddresses", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationInternationalAddress> InternationalAddresses { get; set; }

        [DataMember(Name = "isPreK", EmitDefaultValue = false)]
        public string IsPreK { get; set; }

        [DataMember(Name = "levelOfEducationCompletedDescriptor", EmitDefaultValue = false)]
        public string LevelOfEducationCompletedDescriptor { get; set; }

        [DataMember(Name = "profileThumbnail", EmitDefaultValue = false)]
        public string ProfileThumbnail { get; set; }

        [DataMember(Name = "programParticipations", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationProgramParticipation> ProgramParticipations { get; set; }

        [DataMember(Name = "sexDescriptor", EmitDefaultValue = false)]
        public string SexDescriptor { get; set; }

        [DataMember(Name = "telephones", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationTelephone> Telephones { get; set; }

        [DataMember(Name = "webSite", EmitDefaultValue = false)]
        public string WebSite { get; set; }

        /// <summary>
        /// Serializes the full object graph on each call, including every item of every nested
        /// list. The output is indented with line breaks, so it is larger than compact JSON.
        /// </summary>
        public virtual string ToJson()
        {
            // Because the class is marked DataContract, only DataMember properties are written,
            // under their DataMember names. With no settings argument, JsonConvert.DefaultSettings
            // also apply if they are set.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
