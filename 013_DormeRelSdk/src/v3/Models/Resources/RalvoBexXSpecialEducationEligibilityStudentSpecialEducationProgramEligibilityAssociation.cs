using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Data-contract model for one eligibility record. The constructor enforces six required
    /// members, and Validate checks only text lengths. All properties keep public setters, so a
    /// required member can still be set to null after construction.
    /// </summary>
    [DataContract]
    public class RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation :  IEquatable<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>, IValidatableObject
    {
        /// <summary>
        /// Parameterless constructor used by JSON deserialization. It skips the required-member
        /// checks, so a deserialized instance can hold null in any required member.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="consentToEvaluationReceivedDate">The Date that consent to an evaluation was received. (required).</param>
        /// <param name="educationOrganizationReference">educationOrganizationReference (required).</param>
        /// <param name="programReference">programReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="consentToEvaluationDate">The Date that consent was provided for an initial or re-evaluation for special education or related services..</param>
        /// <param name="eligibilityDeterminationDate">The date when the individualized education program team makes the determination about eligibility for an individual to receive special education services under IDEA..</param>
        /// <param name="eligibilityEvaluationDate">The Date from which an evaluation of a child&#39;s eligibility for special education services and programs is based. This is 60 days after Consent To Evaluation Receipt Date. The Student Eligibility Evaluation Date is calculated at Consent to Evaluation Receipt  plus 60 days..</param>
        /// <param name="eligibilityEvaluationTypeDescriptor">An indicator that describes if the evaluation is the student&#39;s first knowledge of having a disability (i.e. \&quot;initial evaluation\&quot;), the first time a student is evaluated after the initial evaluation (i.e. \&quot;reevaluation\&quot;), or is the result of being found eligible under the other IDEA part C. This is required by indicator 11 of Part B, IDEA (Special Education) and is based on Section 612 (a)(7) of IDEA..</param>
        /// <param name="evaluationCompleteIndicator">A true/false indicator to identify whether an evaluation is completed..</param>
        /// <param name="evaluationDelayDays">The number of days beyond the OEIP system calculated eligibility evaluation date used to finish a student evaluation..</param>
        /// <param name="evaluationDelayReasonDescriptor">The reason the evaluation or initial IEP was not completed within the 60 days. An example is SLD.Lack_of_Local_Personnel..</param>
        /// <param name="evaluationLateReason">The explanation of why the eligibility evaluation was not completed in the state set required time period..</param>
        /// <param name="ideaIndicator">Indicates that eligibility is determined under the Individuals with Disabilities Education Act (IDEA) Part C providing early intervention services for infants and toddlers with disabilities..</param>
        /// <param name="ideaPartDescriptor">The Individuals with Disabilities Education Act (IDEA) program part under which a student with disabilities is served. September 2020: Part C replaces the reference to &#39;Infants and Toddlers with Disabilities&#39; and &#39;Early Intervention&#39;.  This field is required..</param>
        /// <param name="transitionConferenceDate">The Date a \&quot;Transition Review Conference\&quot; was held as part of the IEP in which the interagency activities were reviewed. This meeting includes the appropriate outside agency when transition activities are part of the Individualized Education Program (IEP) and if a representative from the specified outside agency does not attend..</param>
        /// <param name="transitionNotificationDate">The Date that the state or a local educational agency (LEA) was notified that a student is on an IEP and it appears that the student could be served by another agency. A public agency notifies other agencies to ensure that such agencies will fulfill their financial responsibilities for service delivery to the extent that such agencies are responsible..</param>
        /// <param name="etag">A unique system-generated value that identifies the version of the resource..</param>
        public RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation(string id = default(string), DateTime? consentToEvaluationReceivedDate = default(DateTime?), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexProgramReference programReference = default(RalvoBexProgramReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), DateTime? consentToEvaluationDate = default(DateTime?), DateTime? eligibilityDeterminationDate = default(DateTime?), DateTime? eligibilityEvaluationDate = default(DateTime?), string eligibilityEvaluationTypeDescriptor = default(string), bool? evaluationCompleteIndicator = default(bool?), int? evaluationDelayDays = default(int?), string evaluationDelayReasonDescriptor = default(string), string evaluationLateReason = default(string), bool? ideaIndicator = default(bool?), string ideaPartDescriptor = default(string), DateTime? transitionConferenceDate = default(DateTime?), DateTime? transitionNotificationDate = default(DateTime?), string etag = default(string))
        {
            // Required members are checked in parameter order. The first null throws
            // InvalidDataException, so later arguments are never assigned and no instance is
            // returned.
            if (consentToEvaluationReceivedDate == null)
            {
                throw new InvalidDataException("consentToEvaluationReceivedDate is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                // The value is stored as given; no range or ordering against the other dates is
                // checked.
                this.ConsentToEvaluationReceivedDate = consentToEvaluationReceivedDate;
            }
            // to ensure "educationOrganizationReference" is required (not null)
            if (educationOrganizationReference == null)
            {
                throw new InvalidDataException("educationOrganizationReference is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                // Stored as the same reference the caller passed, so later changes to that object
                // show up here.
                this.EducationOrganizationReference = educationOrganizationReference;
            }
            // to ensure "programReference" is required (not null)
            if (programReference == null)
            {
                throw new InvalidDataException("programReference is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                this.ProgramReference = programReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                throw new InvalidDataException("studentReference is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                this.StudentReference = studentReference;
            }
            // to ensure "eligibilityEvaluationTypeDescriptor" is required (not null)
            if (eligibilityEvaluationTypeDescriptor == null)
            {
                throw new InvalidDataException("eligibilityEvaluationTypeDescriptor is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                // Only null is refused; an empty string passes this check and the length check in
                // Validate.
                this.EligibilityEvaluationTypeDescriptor = eligibilityEvaluationTypeDescriptor;
            }
            // to ensure "ideaPartDescriptor" is required (not null)
            if (ideaPartDescriptor == null)
            {
                throw new InvalidDataException("ideaPartDescriptor is a required property for RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation and cannot be null");
            }
            else
            {
                // Only null is refused here as well; the length limit is applied only in Validate.
                this.IdeaPartDescriptor = ideaPartDescriptor;
            }
            // Optional members are assigned after all required checks pass. Null is accepted, and
            // with EmitDefaultValue false a null member is left out of serialized output.
            this.Id = id;
            this.ConsentToEvaluationDate = consentToEvaluationDate;
            this.EligibilityDeterminationDate = eligibilityDeterminationDate;
            // Stored as given; nothing here derives it from ConsentToEvaluationReceivedDate.
            this.EligibilityEvaluationDate = eligibilityEvaluationDate;
            this.EvaluationCompleteIndicator = evaluationCompleteIndicator;
            // Stored as given with no range check, so zero or negative values are kept.
            this.EvaluationDelayDays = evaluationDelayDays;
            this.EvaluationDelayReasonDescriptor = evaluationDelayReasonDescriptor;
            this.EvaluationLateReason = evaluationLateReason;
            this.IdeaIndicator = ideaIndicator;
            this.TransitionConferenceDate = transitionConferenceDate;
            this.TransitionNotificationDate = transitionNotificationDate;
            // Etag serializes under the name "_etag", unlike the other members, which keep their
            // camel-case names.
            this.Etag = etag;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The Date that consent to an evaluation was received.
        /// </summary>
        /// <value>The Date that consent to an evaluation was received.</value>
        [DataMember(Name="consentToEvaluationReceivedDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ConsentToEvaluationReceivedDate { get; set; }

        /// <summary>
        /// Gets or Sets EducationOrganizationReference
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        /// <summary>
        /// Gets or Sets ProgramReference
        /// </summary>
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// The Date that consent was provided for an initial or re-evaluation for special education or related services.
        /// </summary>
        /// <value>The Date that consent was provided for an initial or re-evaluation for special education or related services.</value>
        [DataMember(Name="consentToEvaluationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ConsentToEvaluationDate { get; set; }

        /// <summary>
        /// The date when the individualized education program team makes the determination about eligibility for an individual to receive special education services under IDEA.
        /// </summary>
        /// <value>The date when the individualized education program team makes the determination about eligibility for an individual to receive special education services under IDEA.</value>
        [DataMember(Name="eligibilityDeterminationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EligibilityDeterminationDate { get; set; }

        /// <summary>
        /// The Date from which an evaluation of a child&#39;s eligibility for special education services and programs is based.  This is 60 days after Consent To Evaluation Receipt Date.  The Student Eligibility Evaluation Date is calculated at Consent to Evaluation Receipt  plus 60 days.
        /// </summary>
        /// <value>The Date from which an evaluation of a child&#39;s eligibility for special education services and programs is based.  This is 60 days after Consent To Evaluation Receipt Date.  The Student Eligibility Evaluation Date is calculated at Consent to Evaluation Receipt  plus 60 days.</value>
        [DataMember(Name="eligibilityEvaluationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EligibilityEvaluationDate { get; set; }

        /// <summary>
        /// An indicator that describes if the evaluation is the student&#39;s first knowledge of having a disability (i.e. \&quot;initial evaluation\&quot;), the first time a student is evaluated after the initial evaluation (i.e. \&quot;reevaluation\&quot;), or is the result of being found eligible under the other IDEA part C. This is required by indicator 11 of Part B, IDEA (Special Education) and is based on Section 612 (a)(7) of IDEA.
        /// </summary>
        /// <value>An indicator that describes if the evaluation is the student&#39;s first knowledge of having a disability (i.e. \&quot;initial evaluation\&quot;), the first time a student is evaluated after the initial evaluation (i.e. \&quot;reevaluation\&quot;), or is the result of being found eligible under the other IDEA part C. This is required by indicator 11 of Part B, IDEA (Special Education) and is based on Section 612 (a)(7) of IDEA.</value>
        [DataMember(Name="eligibilityEvaluationTypeDescriptor", EmitDefaultValue=false)]
        public string EligibilityEvaluationTypeDescriptor { get; set; }

        /// <summary>
        /// A true/false indicator to identify whether an evaluation is completed.
        /// </summary>
        /// <value>A true/false indicator to identify whether an evaluation is completed.</value>
        [DataMember(Name="evaluationCompleteIndicator", EmitDefaultValue=false)]
        public bool? EvaluationCompleteIndicator { get; set; }

        /// <summary>
        /// The number of days beyond the OEIP system calculated eligibility evaluation date used to finish a student evaluation.
        /// </summary>
        /// <value>The number of days beyond the OEIP system calculated eligibility evaluation date used to finish a student evaluation.</value>
        [DataMember(Name="evaluationDelayDays", EmitDefaultValue=false)]
        public int? EvaluationDelayDays { get; set; }

        /// <summary>
        /// The reason the evaluation or initial IEP was not completed within the 60 days. An example is SLD.Lack_of_Local_Personnel.
        /// </summary>
        /// <value>The reason the evaluation or initial IEP was not completed within the 60 days. An example is SLD.Lack_of_Local_Personnel.</value>
        [DataMember(Name="evaluationDelayReasonDescriptor", EmitDefaultValue=false)]
        public string EvaluationDelayReasonDescriptor { get; set; }

        /// <summary>
        /// The explanation of why the eligibility evaluation was not completed in the state set required time period.
        /// </summary>
        /// <value>The explanation of why the eligibility evaluation was not completed in the state set required time period.</value>
        [DataMember(Name="evaluationLateReason", EmitDefaultValue=false)]
        public string EvaluationLateReason { get; set; }

        /// <summary>
        /// Indicates that eligibility is determined under the Individuals with Disabilities Education Act (IDEA) Part C providing early intervention services for infants and toddlers with disabilities.
        /// </summary>
        /// <value>Indicates that eligibility is determined under the Individuals with Disabilities Education Act (IDEA) Part C providing early intervention services for infants and toddlers with disabilities.</value>
        [DataMember(Name="ideaIndicator", EmitDefaultValue=false)]
        public bool? IdeaIndicator { get; set; }

        /// <summary>
        /// The Individuals with Disabilities Education Act (IDEA) program part under which a student with disabilities is served. September 2020: Part C replaces the reference to &#39;Infants and Toddlers with Disabilities&#39; and &#39;Early Intervention&#39;.  This field is required.
        /// </summary>
        /// <value>The Individuals with Disabilities Education Act (IDEA) program part under which a student with disabilities is served. September 2020: Part C replaces the reference to &#39;Infants and Toddlers with Disabilities&#39; and &#39;Early Intervention&#39;.  This field is required.</value>
        [DataMember(Name="ideaPartDescriptor", EmitDefaultValue=false)]
        public string IdeaPartDescriptor { get; set; }

        /// <summary>
        /// The Date a \&quot;Transition Review Conference\&quot; was held as part of the IEP in which the interagency activities were reviewed. This meeting includes the appropriate outside agency when transition activities are part of the Individualized Education Program (IEP) and if a representative from the specified outside agency does not attend.
        /// </summary>
        /// <value>The Date a \&quot;Transition Review Conference\&quot; was held as part of the IEP in which the interagency activities were reviewed. This meeting includes the appropriate outside agency when transition activities are part of the Individualized Education Program (IEP) and if a representative from the specified outside agency does not attend.</value>
        [DataMember(Name="transitionConferenceDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? TransitionConferenceDate { get; set; }

        /// <summary>
        /// The Date that the state or a local educational agency (LEA) was notified that a student is on an IEP and it appears that the student could be served by another agency. A public agency notifies other agencies to ensure that such agencies will fulfill their financial responsibilities for service delivery to the extent that such agencies are responsible.
        /// </summary>
        /// <value>The Date that the state or a local educational agency (LEA) was notified that a student is on an IEP and it appears that the student could be served by another agency. A public agency notifies other agencies to ensure that such agencies will fulfill their financial responsibilities for service delivery to the extent that such agencies are responsible.</value>
        [DataMember(Name="transitionNotificationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? TransitionNotificationDate { get; set; }
        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each member prints on its own line as "  Name: value". Null members print an empty
            // value, and reference members print through their own ToString.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ConsentToEvaluationReceivedDate: ").Append(ConsentToEvaluationReceivedDate).Append("\n");
            sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
            sb.Append("  ProgramReference: ").Append(ProgramReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            sb.Append("  ConsentToEvaluationDate: ").Append(ConsentToEvaluationDate).Append("\n");
            sb.Append("  EligibilityDeterminationDate: ").Append(EligibilityDeterminationDate).Append("\n");
            sb.Append("  EligibilityEvaluationDate: ").Append(EligibilityEvaluationDate).Append("\n");
            sb.Append("  EligibilityEvaluationTypeDescriptor: ").Append(EligibilityEvaluationTypeDescriptor).Append("\n");
            sb.Append("  EvaluationCompleteIndicator: ").Append(EvaluationCompleteIndicator).Append("\n");
            sb.Append("  EvaluationDelayDays: ").Append(EvaluationDelayDays).Append("\n");
            sb.Append("  EvaluationDelayReasonDescriptor: ").Append(EvaluationDelayReasonDescriptor).Append("\n");
            sb.Append("  EvaluationLateReason: ").Append(EvaluationLateReason).Append("\n");
            sb.Append("  IdeaIndicator: ").Append(IdeaIndicator).Append("\n");
            sb.Append("  IdeaPartDescriptor: ").Append(IdeaPartDescriptor).Append("\n");
            sb.Append("  TransitionConferenceDate: ").Append(TransitionConferenceDate).Append("\n");
            sb.Append("  TransitionNotificationDate: ").Append(TransitionNotificationDate).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented JSON whose property names come from the DataMember names, so Etag appears
            // as "_etag" and null members are omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-null object of another type becomes null through "as" and so compares unequal.
            return this.Equals(input as RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation);
        }

        /// <summary>
        /// Returns true if RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation input)
        {
            // Null input is always unequal; an instance never equals null.
            if (input == null)
                return false;

            // All eighteen members must match. Each clause treats two nulls as equal through ==,
            // and otherwise falls back to Equals on the non-null value. Strings compare ordinally
            // and case-sensitively, and reference members use their own Equals.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.ConsentToEvaluationReceivedDate == input.ConsentToEvaluationReceivedDate ||
                    (this.ConsentToEvaluationReceivedDate != null &&
                    this.ConsentToEvaluationReceivedDate.Equals(input.ConsentToEvaluationReceivedDate))
                ) && 
                (
                    this.EducationOrganizationReference == input.EducationOrganizationReference ||
                    (this.EducationOrganizationReference != null &&
                    this.EducationOrganizationReference.Equals(input.EducationOrganizationReference))
                ) && 
                (
                    this.ProgramReference == input.ProgramReference ||
                    (this.ProgramReference != null &&
                    this.ProgramReference.Equals(input.ProgramReference))
                ) && 
                (
                    this.StudentReference == input.StudentReference ||
                    (this.StudentReference != null &&
                    this.StudentReference.Equals(input.StudentReference))
                ) && 
                (
                    this.ConsentToEvaluationDate == input.ConsentToEvaluationDate ||
                    (this.ConsentToEvaluationDate != null &&
                    this.ConsentToEvaluationDate.Equals(input.ConsentToEvaluationDate))
                ) && 
                (
                    this.EligibilityDeterminationDate == input.EligibilityDeterminationDate ||
                    (this.EligibilityDeterminationDate != null &&
                    this.EligibilityDeterminationDate.Equals(input.EligibilityDeterminationDate))
                ) && 
                (
                    this.EligibilityEvaluationDate == input.EligibilityEvaluationDate ||
                    (this.EligibilityEvaluationDate != null &&
                    this.EligibilityEvaluationDate.Equals(input.EligibilityEvaluationDate))
                ) && 
                (
                    this.EligibilityEvaluationTypeDescriptor == input.EligibilityEvaluationTypeDescriptor ||
                    (this.EligibilityEvaluationTypeDescriptor != null &&
                    this.EligibilityEvaluationTypeDescriptor.Equals(input.EligibilityEvaluationTypeDescriptor))
                ) && 
                (
                    this.EvaluationCompleteIndicator == input.EvaluationCompleteIndicator ||
                    (this.EvaluationCompleteIndicator != null &&
                    this.EvaluationCompleteIndicator.Equals(input.EvaluationCompleteIndicator))
                ) && 
                (
                    this.EvaluationDelayDays == input.EvaluationDelayDays ||
                    (this.EvaluationDelayDays != null &&
                    this.EvaluationDelayDays.Equals(input.EvaluationDelayDays))
                ) && 
                (
                    this.EvaluationDelayReasonDescriptor == input.EvaluationDelayReasonDescriptor ||
                    (this.EvaluationDelayReasonDescriptor != null &&
                    this.EvaluationDelayReasonDescriptor.Equals(input.EvaluationDelayReasonDescriptor))
                ) && 
                (
                    this.EvaluationLateReason == input.EvaluationLateReason ||
                    (this.EvaluationLateReason != null &&
                    this.EvaluationLateReason.Equals(input.EvaluationLateReason))
                ) && 
                (
                    this.IdeaIndicator == input.IdeaIndicator ||
                    (this.IdeaIndicator != null &&
                    this.IdeaIndicator.Equals(input.IdeaIndicator))
                ) && 
                (
                    this.IdeaPartDescriptor == input.IdeaPartDescriptor ||
                    (this.IdeaPartDescriptor != null &&
                    this.IdeaPartDescriptor.Equals(input.IdeaPartDescriptor))
                ) && 
                (
                    this.TransitionConferenceDate == input.TransitionConferenceDate ||
                    (this.TransitionConferenceDate != null &&
                    this.TransitionConferenceDate.Equals(input.TransitionConferenceDate))
                ) && 
                (
                    this.TransitionNotificationDate == input.TransitionNotificationDate ||
                    (this.TransitionNotificationDate != null &&
                    this.TransitionNotificationDate.Equals(input.TransitionNotificationDate))
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-add wrap on overflow instead of throwing, since the
            // running value leaves int range after a few members.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, and each non-null member folds in as hash * 59 + memberHash. For
                // example, only Id set with a hash of 7 gives 41 * 59 + 7 = 2426. Null members are
                // skipped, and member order changes the result.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.ConsentToEvaluationReceivedDate != null)
                    hashCode = hashCode * 59 + this.ConsentToEvaluationReceivedDate.GetHashCode();
                if (this.EducationOrganizationReference != null)
                    hashCode = hashCode * 59 + this.EducationOrganizationReference.GetHashCode();
                if (this.ProgramReference != null)
                    hashCode = hashCode * 59 + this.ProgramReference.GetHashCode();
                if (this.StudentReference != null)
                    hashCode = hashCode * 59 + this.StudentReference.GetHashCode();
                if (this.ConsentToEvaluationDate != null)
                    hashCode = hashCode * 59 + this.ConsentToEvaluationDate.GetHashCode();
                if (this.EligibilityDeterminationDate != null)
                    hashCode = hashCode * 59 + this.EligibilityDeterminationDate.GetHashCode();
                if (this.EligibilityEvaluationDate != null)
                    hashCode = hashCode * 59 + this.EligibilityEvaluationDate.GetHashCode();
                if (this.EligibilityEvaluationTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.EligibilityEvaluationTypeDescriptor.GetHashCode();
                if (this.EvaluationCompleteIndicator != null)
                    hashCode = hashCode * 59 + this.EvaluationCompleteIndicator.GetHashCode();
                if (this.EvaluationDelayDays != null)
                    hashCode = hashCode * 59 + this.EvaluationDelayDays.GetHashCode();
                if (this.EvaluationDelayReasonDescriptor != null)
                    hashCode = hashCode * 59 + this.EvaluationDelayReasonDescriptor.GetHashCode();
                if (this.EvaluationLateReason != null)
                    hashCode = hashCode * 59 + this.EvaluationLateReason.GetHashCode();
                if (this.IdeaIndicator != null)
                    hashCode = hashCode * 59 + this.IdeaIndicator.GetHashCode();
                if (this.IdeaPartDescriptor != null)
                    hashCode = hashCode * 59 + this.IdeaPartDescriptor.GetHashCode();
                if (this.TransitionConferenceDate != null)
                    hashCode = hashCode * 59 + this.TransitionConferenceDate.GetHashCode();
                if (this.TransitionNotificationDate != null)
                    hashCode = hashCode * 59 + this.TransitionNotificationDate.GetHashCode();
                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // EligibilityEvaluationTypeDescriptor (string) maxLength
            if(this.EligibilityEvaluationTypeDescriptor != null && this.EligibilityEvaluationTypeDescriptor.Length > 306)
            {
                // Each limit is checked independently, so one instance can yield several results,
                // each naming its member. Null strings pass, and required members are not
                // rechecked for null here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EligibilityEvaluationTypeDescriptor, length must be less than 306.", new [] { "EligibilityEvaluationTypeDescriptor" });
            }
            // EvaluationDelayReasonDescriptor (string) maxLength
            if(this.EvaluationDelayReasonDescriptor != null && this.EvaluationDelayReasonDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EvaluationDelayReasonDescriptor, length must be less than 306.", new [] { "EvaluationDelayReasonDescriptor" });
            }
            // EvaluationLateReason (string) maxLength
            if(this.EvaluationLateReason != null && this.EvaluationLateReason.Length > 500)
            {
                // EvaluationLateReason allows a longer text than the three descriptor members.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EvaluationLateReason, length must be less than 500.", new [] { "EvaluationLateReason" });
            }
            // IdeaPartDescriptor (string) maxLength
            if(this.IdeaPartDescriptor != null && this.IdeaPartDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for IdeaPartDescriptor, length must be less than 306.", new [] { "IdeaPartDescriptor" });
            }
            // An empty sequence means every length check passed.
            yield break;
        }
    }
}
