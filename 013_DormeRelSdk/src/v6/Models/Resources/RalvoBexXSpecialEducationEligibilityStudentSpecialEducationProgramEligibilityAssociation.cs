/*
 * Models a student's special education program eligibility association as a Json.NET data
 * contract. It holds the student, education organization and program references alongside
 * evaluation dates, indicators and descriptors. The long constructor sets nine of the twelve
 * properties shown. EvaluationDelayReasonDescriptor, EligibilityDeterminationDate and
 * EvaluationLateReason are filled only through their setters. ToJson writes the object as indented
 * JSON and leaves out each member that is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation() { }

        /// <summary>
        /// Positions are fixed: ideaIndicator is the fourteenth argument and ideaPartDescriptor the
        /// fifteenth. Each unusedN parameter sits at zero-based position N, so unused5 is the sixth
        /// argument. Any value passed positionally into an unusedN slot is accepted, since those
        /// parameters are object, but nothing is stored. Named arguments avoid counting.
        /// </summary>
        public RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation(string id = default, DateTime? consentToEvaluationReceivedDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, object unused5 = null, object unused6 = null, object unused7 = null, string eligibilityEvaluationTypeDescriptor = default, bool? evaluationCompleteIndicator = default, object unused10 = null, object unused11 = null, object unused12 = null, bool? ideaIndicator = default, string ideaPartDescriptor = default, object unused15 = null, object unused16 = null, object unused17 = null)
        {
            this.Id = id;
            this.ConsentToEvaluationReceivedDate = consentToEvaluationReceivedDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
            this.EligibilityEvaluationTypeDescriptor = eligibilityEvaluationTypeDescriptor;
            this.EvaluationCompleteIndicator = evaluationCompleteIndicator;
            this.IdeaIndicator = ideaIndicator;
            this.IdeaPartDescriptor = ideaPartDescriptor;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null, and absent from the JSON, until it
        /// is assigned.
        /// </summary>
        [DataMember(Name = "evaluationDelayReasonDescriptor", EmitDefaultValue = false)]
        public string EvaluationDelayReasonDescriptor { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        /// <summary>
        /// Both date members here use SwaggerDateConverter from DormeRel.Sdk.Client for their JSON
        /// form.
        /// </summary>
        [DataMember(Name = "consentToEvaluationReceivedDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ConsentToEvaluationReceivedDate { get; set; }

        [DataMember(Name = "eligibilityDeterminationDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EligibilityDeterminationDate { get; set; }

        /// <summary>
        /// For the two bool? indicators only null is omitted and an explicit false is written, so
        /// false and unset remain distinguishable in the JSON.
        /// </summary>
        [DataMember(Name = "evaluationCompleteIndicator", EmitDefaultValue = false)]
        public bool? EvaluationCompleteIndicator { get; set; }

        [DataMember(Name = "evaluationLateReason", EmitDefaultValue = false)]
        public string EvaluationLateReason { get; set; }

        [DataMember(Name = "ideaIndicator", EmitDefaultValue = false)]
        public bool? IdeaIndicator { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "eligibilityEvaluationTypeDescriptor", EmitDefaultValue = false)]
        public string EligibilityEvaluationTypeDescriptor { get; set; }

        [DataMember(Name = "ideaPartDescriptor", EmitDefaultValue = false)]
        public string IdeaPartDescriptor { get; set; }

        /// <summary>
        /// Returns indented JSON of this object and its references, using the DataMember names
        /// rather than the C# property names.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
