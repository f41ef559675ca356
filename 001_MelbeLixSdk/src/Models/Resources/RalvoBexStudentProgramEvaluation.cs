/*
 * Holds one student program evaluation record as a data-contract model that Json.NET can
 * serialize, compare and validate. The public constructor enforces three required members, which
 * are the evaluation date, the program evaluation reference and the student reference, and stores
 * every optional member unchecked. The protected parameterless constructor, marked as the JSON
 * constructor, runs no checks, so deserialized instances can still hold nulls in the required
 * members. Equality compares every member, scalars by value and lists element by element in order,
 * while the hash code folds the non-null members into one integer. Range and length limits are
 * enforced only when IValidatableObject.Validate is enumerated, not when values are assigned.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using FileParameter = RestSharp.FileParameter;
using OpenAPIDateConverter = MelbeLix.Sdk.Client.SwaggerDateConverter;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentProgramEvaluation
    /// </summary>
    [DataContract]
    public class RalvoBexStudentProgramEvaluation : IEquatable<RalvoBexStudentProgramEvaluation>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentProgramEvaluation" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected RalvoBexStudentProgramEvaluation() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentProgramEvaluation" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="evaluationDate">evaluationDate (required).</param>
        /// <param name="educationOrganizationReference">educationOrganizationReference.</param>
        /// <param name="programEvaluationReference">programEvaluationReference (required).</param>
        /// <param name="staffEvaluatorStaffReference">staffEvaluatorStaffReference.</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="evaluationDuration">evaluationDuration.</param>
        /// <param name="externalEvaluators">externalEvaluators.</param>
        /// <param name="studentEvaluationElements">studentEvaluationElements.</param>
        /// <param name="studentEvaluationObjectives">studentEvaluationObjectives.</param>
        /// <param name="summaryEvaluationComment">summaryEvaluationComment.</param>
        /// <param name="summaryEvaluationNumericRating">summaryEvaluationNumericRating.</param>
        /// <param name="summaryEvaluationRatingLevelDescriptor">summaryEvaluationRatingLevelDescriptor.</param>
        /// <param name="etag">etag.</param>
        /// <param name="lastModifiedDate">lastModifiedDate.</param>
        public RalvoBexStudentProgramEvaluation(string id = default(string), DateTime? evaluationDate = default(DateTime?), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexProgramEvaluationReference programEvaluationReference = default(RalvoBexProgramEvaluationReference), RalvoBexStaffReference staffEvaluatorStaffReference = default(RalvoBexStaffReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), int? evaluationDuration = default(int?), List<RalvoBexStudentProgramEvaluationExternalEvaluator> externalEvaluators = default(List<RalvoBexStudentProgramEvaluationExternalEvaluator>), List<RalvoBexStudentProgramEvaluationStudentEvaluationElement> studentEvaluationElements = default(List<RalvoBexStudentProgramEvaluationStudentEvaluationElement>), List<RalvoBexStudentProgramEvaluationStudentEvaluationObjective> studentEvaluationObjectives = default(List<RalvoBexStudentProgramEvaluationStudentEvaluationObjective>), string summaryEvaluationComment = default(string), double? summaryEvaluationNumericRating = default(double?), string summaryEvaluationRatingLevelDescriptor = default(string), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "evaluationDate" is required (not null)
            if (evaluationDate == null)
            {
                // The three required members are checked in a fixed order and the first null one
                // throws, so a call with all three null reports only evaluationDate and never
                // reaches the later checks.
                throw new InvalidDataException("evaluationDate is a required property for RalvoBexStudentProgramEvaluation and cannot be null");
            }
            else
            {
                // Only a non-null date reaches this assignment, but the public setter and the
                // unchecked protected constructor can still leave EvaluationDate null afterwards,
                // so code reading it cannot assume a value.
                this.EvaluationDate = evaluationDate;
            }

            // to ensure "programEvaluationReference" is required (not null)
            if (programEvaluationReference == null)
            {
                // This check runs only after evaluationDate has passed, so it reports
                // programEvaluationReference only when the date was supplied.
                throw new InvalidDataException("programEvaluationReference is a required property for RalvoBexStudentProgramEvaluation and cannot be null");
            }
            else
            {
                // The reference object is stored as given rather than copied, so changes the
                // caller makes to it later are visible through this instance.
                this.ProgramEvaluationReference = programEvaluationReference;
            }

            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                // This is the last required check, and reaching it means the date and program
                // evaluation reference were both present.
                throw new InvalidDataException("studentReference is a required property for RalvoBexStudentProgramEvaluation and cannot be null");
            }
            else
            {
                // Nothing is assigned before all three required checks pass, because each failing
                // check throws before any optional member below is stored.
                this.StudentReference = studentReference;
            }
            // Optional members are stored with no null or range checks, so a null argument simply
            // leaves the property null.
            this.Id = id;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.StaffEvaluatorStaffReference = staffEvaluatorStaffReference;
            this.EvaluationDuration = evaluationDuration;
            // The three lists are stored by reference, so the caller and this instance share the
            // same list objects and later additions by either side show up in both.
            this.ExternalEvaluators = externalEvaluators;
            this.StudentEvaluationElements = studentEvaluationElements;
            this.StudentEvaluationObjectives = studentEvaluationObjectives;
            this.SummaryEvaluationComment = summaryEvaluationComment;
            // No bounds are applied at this point, so a rating such as 1500.0 is accepted here and
            // is flagged only when Validate is enumerated.
            this.SummaryEvaluationNumericRating = summaryEvaluationNumericRating;
            this.SummaryEvaluationRatingLevelDescriptor = summaryEvaluationRatingLevelDescriptor;
            this.Etag = etag;
            // Etag and lastModifiedDate are stored unchanged; they serialize under the
            // underscore-prefixed names "_etag" and "_lastModifiedDate" set on their DataMember
            // attributes.
            this.LastModifiedDate = lastModifiedDate;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets EvaluationDate
        /// </summary>
        [DataMember(Name="evaluationDate", EmitDefaultValue=false)]
        [Newtonsoft.Json.JsonConverter(typeof(OpenAPIDateConverter))]
        public DateTime? EvaluationDate { get; set; }
        /// <summary>
        /// Gets or Sets EducationOrganizationReference
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
        /// <summary>
        /// Gets or Sets ProgramEvaluationReference
        /// </summary>
        [DataMember(Name="programEvaluationReference", EmitDefaultValue=false)]
        public RalvoBexProgramEvaluationReference ProgramEvaluationReference { get; set; }
        /// <summary>
        /// Gets or Sets StaffEvaluatorStaffReference
        /// </summary>
        [DataMember(Name="staffEvaluatorStaffReference", EmitDefaultValue=false)]
        public RalvoBexStaffReference StaffEvaluatorStaffReference { get; set; }
        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }
        /// <summary>
        /// Gets or Sets EvaluationDuration
        /// </summary>
        [DataMember(Name="evaluationDuration", EmitDefaultValue=false)]
        public int? EvaluationDuration { get; set; }
        /// <summary>
        /// Gets or Sets ExternalEvaluators
        /// </summary>
        [DataMember(Name="externalEvaluators", EmitDefaultValue=false)]
        public List<RalvoBexStudentProgramEvaluationExternalEvaluator> ExternalEvaluators { get; set; }
        /// <summary>
        /// Gets or Sets StudentEvaluationElements
        /// </summary>
        [DataMember(Name="studentEvaluationElements", EmitDefaultValue=false)]
        public List<RalvoBexStudentProgramEvaluationStudentEvaluationElement> StudentEvaluationElements { get; set; }
        /// <summary>
        /// Gets or Sets StudentEvaluationObjectives
        /// </summary>
        [DataMember(Name="studentEvaluationObjectives", EmitDefaultValue=false)]
        public List<RalvoBexStudentProgramEvaluationStudentEvaluationObjective> StudentEvaluationObjectives { get; set; }
        /// <summary>
        /// Gets or Sets SummaryEvaluationComment
        /// </summary>
        [DataMember(Name="summaryEvaluationComment", EmitDefaultValue=false)]
        public string SummaryEvaluationComment { get; set; }
        /// <summary>
        /// Gets or Sets SummaryEvaluationNumericRating
        /// </summary>
        [DataMember(Name="summaryEvaluationNumericRating", EmitDefaultValue=false)]
        public double? SummaryEvaluationNumericRating { get; set; }
        /// <summary>
        /// Gets or Sets SummaryEvaluationRatingLevelDescriptor
        /// </summary>
        [DataMember(Name="summaryEvaluationRatingLevelDescriptor", EmitDefaultValue=false)]
        public string SummaryEvaluationRatingLevelDescriptor { get; set; }
        /// <summary>
        /// A unique alphanumeric code assigned to a change version of the resource.
        /// </summary>
        /// <value>A unique alphanumeric code assigned to a change version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// The most recent date and time that any part of the resource (including any child collections) was modified.
        /// </summary>
        /// <value>The most recent date and time that any part of the resource (including any child collections) was modified.</value>
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text dump with one "Name: value" line per member in declaration
            // order, for diagnostics rather than for parsing.
            StringBuilder sb = new StringBuilder();
            sb.Append("class RalvoBexStudentProgramEvaluation {\n");
            // StringBuilder.Append with a null argument appends nothing, so a null Id produces the
            // line "  Id: " with no value after it.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  EvaluationDate: ").Append(EvaluationDate).Append("\n");
            // Nested references are printed through their own ToString, so the detail shown here
            // depends on those types.
            sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
            sb.Append("  ProgramEvaluationReference: ").Append(ProgramEvaluationReference).Append("\n");
            sb.Append("  StaffEvaluatorStaffReference: ").Append(StaffEvaluatorStaffReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            sb.Append("  EvaluationDuration: ").Append(EvaluationDuration).Append("\n");
            // List members are appended through List<T>.ToString, which yields the type name
            // rather than the elements, so list contents never appear in this dump.
            sb.Append("  ExternalEvaluators: ").Append(ExternalEvaluators).Append("\n");
            sb.Append("  StudentEvaluationElements: ").Append(StudentEvaluationElements).Append("\n");
            sb.Append("  StudentEvaluationObjectives: ").Append(StudentEvaluationObjectives).Append("\n");
            sb.Append("  SummaryEvaluationComment: ").Append(SummaryEvaluationComment).Append("\n");
            // Nullable numbers and dates are formatted with the current culture, so the same value
            // can print differently on machines with different regional settings.
            sb.Append("  SummaryEvaluationNumericRating: ").Append(SummaryEvaluationNumericRating).Append("\n");
            sb.Append("  SummaryEvaluationRatingLevelDescriptor: ").Append(SummaryEvaluationRatingLevelDescriptor).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            sb.Append("}\n");
            // The result always starts with the class header line and ends with a closing brace
            // followed by a newline.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes here, so the JSON keys
            // are the DataMember names and members marked EmitDefaultValue=false are omitted when
            // null. The output is indented, and because the method is virtual a subclass can
            // replace it.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or an object of an unrelated type into null, which the typed
            // overload answers with false.
            return this.Equals(input as RalvoBexStudentProgramEvaluation);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentProgramEvaluation instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentProgramEvaluation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentProgramEvaluation input)
        {
            // A null argument is never equal, even though two instances whose members are all null
            // would compare equal to each other.
            if (input == null)
                return false;

            // Members are compared in declaration order and evaluation stops at the first
            // mismatch. For scalar and nullable members, == covers the case where both are null or
            // both hold equal values, and Equals handles the rest. Each list pair is equal only
            // when both lists are the same object, or when both are non-null and SequenceEqual
            // matches them element by element in order. For example, lists [a, b] and [b, a] are
            // unequal, and a null list never equals an empty list.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.EvaluationDate == input.EvaluationDate ||
                    (this.EvaluationDate != null &&
                    this.EvaluationDate.Equals(input.EvaluationDate))
                ) && 
                (
                    this.EducationOrganizationReference == input.EducationOrganizationReference ||
                    (this.EducationOrganizationReference != null &&
                    this.EducationOrganizationReference.Equals(input.EducationOrganizationReference))
                ) && 
                (
                    this.ProgramEvaluationReference == input.ProgramEvaluationReference ||
                    (this.ProgramEvaluationReference != null &&
                    this.ProgramEvaluationReference.Equals(input.ProgramEvaluationReference))
                ) && 
                (
                    this.StaffEvaluatorStaffReference == input.StaffEvaluatorStaffReference ||
                    (this.StaffEvaluatorStaffReference != null &&
                    this.StaffEvaluatorStaffReference.Equals(input.StaffEvaluatorStaffReference))
                ) && 
                (
                    this.StudentReference == input.StudentReference ||
                    (this.StudentReference != null &&
                    this.StudentReference.Equals(input.StudentReference))
                ) && 
                (
                    this.EvaluationDuration == input.EvaluationDuration ||
                    (this.EvaluationDuration != null &&
                    this.EvaluationDuration.Equals(input.EvaluationDuration))
                ) && 
                (
                    this.ExternalEvaluators == input.ExternalEvaluators ||
                    this.ExternalEvaluators != null &&
                    input.ExternalEvaluators != null &&
                    this.ExternalEvaluators.SequenceEqual(input.ExternalEvaluators)
                ) && 
                (
                    this.StudentEvaluationElements == input.StudentEvaluationElements ||
                    this.StudentEvaluationElements != null &&
                    input.StudentEvaluationElements != null &&
                    this.StudentEvaluationElements.SequenceEqual(input.StudentEvaluationElements)
                ) && 
                (
                    this.StudentEvaluationObjectives == input.StudentEvaluationObjectives ||
                    this.StudentEvaluationObjectives != null &&
                    input.StudentEvaluationObjectives != null &&
                    this.StudentEvaluationObjectives.SequenceEqual(input.StudentEvaluationObjectives)
                ) && 
                (
                    this.SummaryEvaluationComment == input.SummaryEvaluationComment ||
                    (this.SummaryEvaluationComment != null &&
                    this.SummaryEvaluationComment.Equals(input.SummaryEvaluationComment))
                ) && 
                (
                    this.SummaryEvaluationNumericRating == input.SummaryEvaluationNumericRating ||
                    (this.SummaryEvaluationNumericRating != null &&
                    this.SummaryEvaluationNumericRating.Equals(input.SummaryEvaluationNumericRating))
                ) && 
                (
                    this.SummaryEvaluationRatingLevelDescriptor == input.SummaryEvaluationRatingLevelDescriptor ||
                    (this.SummaryEvaluationRatingLevelDescriptor != null &&
                    this.SummaryEvaluationRatingLevelDescriptor.Equals(input.SummaryEvaluationRatingLevelDescriptor))
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                ) && 
                (
                    this.LastModifiedDate == input.LastModifiedDate ||
                    (this.LastModifiedDate != null &&
                    this.LastModifiedDate.Equals(input.LastModifiedDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block lets the repeated multiply-and-add wrap around on overflow
            // instead of throwing under a checked build setting.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41 and each non-null member updates it as hash*59 plus that
                // member's hash. For example, if only Id is set and its hash is h, the result is
                // 41*59 + h = 2419 + h.
                int hashCode = 41;
                // Null members are skipped entirely rather than mixed in as zero, so a null member
                // leaves the running value unchanged.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Nullable value types are tested with != null, so a missing date or number
                // contributes nothing to the hash, just like a null reference.
                if (this.EvaluationDate != null)
                    hashCode = hashCode * 59 + this.EvaluationDate.GetHashCode();
                if (this.EducationOrganizationReference != null)
                    hashCode = hashCode * 59 + this.EducationOrganizationReference.GetHashCode();
                if (this.ProgramEvaluationReference != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationReference.GetHashCode();
                if (this.StaffEvaluatorStaffReference != null)
                    hashCode = hashCode * 59 + this.StaffEvaluatorStaffReference.GetHashCode();
                if (this.StudentReference != null)
                    hashCode = hashCode * 59 + this.StudentReference.GetHashCode();
                if (this.EvaluationDuration != null)
                    hashCode = hashCode * 59 + this.EvaluationDuration.GetHashCode();
                // Each list contributes the value returned by its own GetHashCode call, not a
                // value computed from its elements.
                if (this.ExternalEvaluators != null)
                    hashCode = hashCode * 59 + this.ExternalEvaluators.GetHashCode();
                if (this.StudentEvaluationElements != null)
                    hashCode = hashCode * 59 + this.StudentEvaluationElements.GetHashCode();
                if (this.StudentEvaluationObjectives != null)
                    hashCode = hashCode * 59 + this.StudentEvaluationObjectives.GetHashCode();
                if (this.SummaryEvaluationComment != null)
                    hashCode = hashCode * 59 + this.SummaryEvaluationComment.GetHashCode();
                if (this.SummaryEvaluationNumericRating != null)
                    hashCode = hashCode * 59 + this.SummaryEvaluationNumericRating.GetHashCode();
                if (this.SummaryEvaluationRatingLevelDescriptor != null)
                    hashCode = hashCode * 59 + this.SummaryEvaluationRatingLevelDescriptor.GetHashCode();
                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hashCode = hashCode * 59 + this.LastModifiedDate.GetHashCode();
                // Changing any member after an instance is placed in a hash-based collection
                // changes this value, so such instances should not be mutated while stored there.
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
            // EvaluationDuration (int?) minimum
            if(this.EvaluationDuration < (int?)1)
            {
                // The lifted comparison with a null EvaluationDuration yields false, so a missing
                // duration passes this check. A value of 0 fails it and 1 passes. Because Validate
                // is an iterator, nothing is checked until the caller enumerates the results.
                yield return new ValidationResult("Invalid value for EvaluationDuration, must be a value greater than or equal to 1.", new [] { "EvaluationDuration" });
            }

            // SummaryEvaluationComment (string) maxLength
            if(this.SummaryEvaluationComment != null && this.SummaryEvaluationComment.Length > 1024)
            {
                // Only lengths above 1024 fail this check, so a comment of exactly 1024 characters
                // passes and one of 1025 characters is reported. A null comment passes.
                yield return new ValidationResult("Invalid value for SummaryEvaluationComment, length must be less than 1024.", new [] { "SummaryEvaluationComment" });
            }

            // SummaryEvaluationNumericRating (double?) maximum
            if(this.SummaryEvaluationNumericRating > (double?)999.999)
            {
                // A value of exactly 999.999 passes and 1000.0 fails. Both bound checks return
                // false for null and for NaN, so neither of those is reported.
                yield return new ValidationResult("Invalid value for SummaryEvaluationNumericRating, must be a value less than or equal to 999.999.", new [] { "SummaryEvaluationNumericRating" });
            }

            // SummaryEvaluationNumericRating (double?) minimum
            if(this.SummaryEvaluationNumericRating < (double?)-999.999)
            {
                // At most one of the two rating checks can fire for a given value, because no
                // number is both above 999.999 and below -999.999.
                yield return new ValidationResult("Invalid value for SummaryEvaluationNumericRating, must be a value greater than or equal to -999.999.", new [] { "SummaryEvaluationNumericRating" });
            }

            // SummaryEvaluationRatingLevelDescriptor (string) maxLength
            if(this.SummaryEvaluationRatingLevelDescriptor != null && this.SummaryEvaluationRatingLevelDescriptor.Length > 306)
            {
                // Descriptors of up to 306 characters pass, so exactly 306 is accepted and 307 is
                // reported, and a null descriptor passes.
                yield return new ValidationResult("Invalid value for SummaryEvaluationRatingLevelDescriptor, length must be less than 306.", new [] { "SummaryEvaluationRatingLevelDescriptor" });
            }

            // Ends the sequence once all five checks have run, so an instance that breaks none of
            // the limits yields an empty sequence.
            yield break;
        }
    }

}
