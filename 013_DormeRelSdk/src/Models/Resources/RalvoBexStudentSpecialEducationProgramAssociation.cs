/*
 * Models a student's special education program association as a data contract with eighteen
 * serializable members. These are three references (student, education organization and program),
 * several dates, descriptors and flags, a list of disability entries and an extension object. The
 * DataMember names set the JSON keys, so the extension is written under _ext, and every member
 * sets EmitDefaultValue = false so nulls are dropped. ToJson renders the current state as indented
 * JSON.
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
    /// RalvoBexStudentSpecialEducationProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSpecialEducationProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSpecialEducationProgramAssociation" /> class.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociation() { }

        /// <summary>
        /// Sets only five of the eighteen members: Id, BeginDate and the three references.
        /// Everything else stays null until it is assigned through a setter or filled by
        /// deserialization. The positional order is id, beginDate, educationOrganizationReference,
        /// programReference, studentReference.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        /// <summary>
        /// Each of the five DateTime? members in this class goes through SwaggerDateConverter under
        /// Json.NET instead of the default DateTime handling.
        /// </summary>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "iepBeginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? IepBeginDate { get; set; }

        [DataMember(Name = "iepEndDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? IepEndDate { get; set; }

        [DataMember(Name = "lastEvaluationDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LastEvaluationDate { get; set; }

        /// <summary>
        /// The default of bool? is null, so false is still written; only an unset value is dropped.
        /// </summary>
        [DataMember(Name = "ideaEligibility", EmitDefaultValue = false)]
        public bool? IdeaEligibility { get; set; }

        [DataMember(Name = "reasonExitedDescriptor", EmitDefaultValue = false)]
        public string ReasonExitedDescriptor { get; set; }

        [DataMember(Name = "specialEducationSettingDescriptor", EmitDefaultValue = false)]
        public string SpecialEducationSettingDescriptor { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is not null and is written as []. Each element
        /// is a RalvoBexStudentSpecialEducationProgramAssociationDisability, serialized by its own
        /// data contract.
        /// </summary>
        [DataMember(Name = "disabilities", EmitDefaultValue = false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationDisability> Disabilities { get; set; }

        /// <summary>
        /// A double?, so 0.0 is emitted and only null is skipped.
        /// </summary>
        [DataMember(Name = "schoolHoursPerWeek", EmitDefaultValue = false)]
        public double? SchoolHoursPerWeek { get; set; }

        /// <summary>
        /// Serialized under the key _ext. Setting Wi on the
        /// StudentSpecialEducationProgramAssociationExtensions instance nests its contents as _ext:
        /// { wi: {...} }.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSpecialEducationProgramAssociationExtensions Ext { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "shortenedSchoolDayIndicator", EmitDefaultValue = false)]
        public bool? ShortenedSchoolDayIndicator { get; set; }

        [DataMember(Name = "reductionInHoursPerWeekComparedToPeers", EmitDefaultValue = false)]
        public string ReductionInHoursPerWeekComparedToPeers { get; set; }

        [DataMember(Name = "specialEducationExitReasonDescriptor", EmitDefaultValue = false)]
        public string SpecialEducationExitReasonDescriptor { get; set; }

        /// <summary>
        /// Serializes this instance with Json.NET as indented JSON. Because the class is a
        /// DataContract, Json.NET includes only the DataMember properties, under their given names,
        /// and skips null members. The method is virtual, so a subclass can change the output.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
