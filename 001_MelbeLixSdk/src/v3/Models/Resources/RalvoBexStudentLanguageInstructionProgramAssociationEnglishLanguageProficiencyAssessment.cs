/*
 * Holds four optional descriptor strings and one required school-year reference as a data contract
 * that Newtonsoft.Json writes under the camelCase member names. The public constructor rejects a
 * null reference and stores the rest as given. Equality and the hash code both walk the same five
 * fields in the same order, and validation reports each descriptor longer than 306 characters.
 * ToString and ToJson give a labelled text dump and indented JSON respectively.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment : IEquatable<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        /// <param name="MonitoredDescriptor">MonitoredDescriptor.</param>
        /// <param name="ParticipationDescriptor">ParticipationDescriptor.</param>
        /// <param name="ProficiencyDescriptor">ProficiencyDescriptor.</param>
        /// <param name="ProgressDescriptor">ProgressDescriptor.</param>
        /// <param name="SchoolYearTypeReference">SchoolYearTypeReference (required).</param>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(string MonitoredDescriptor = null, string ParticipationDescriptor = null, string ProficiencyDescriptor = null, string ProgressDescriptor = null, RalvoBexSchoolYearTypeReference SchoolYearTypeReference = null)
        {
            // to ensure "SchoolYearTypeReference" is required (not null)
            if (SchoolYearTypeReference == null)
            {
                // The null check exists only in this constructor; the protected parameterless
                // constructor that Newtonsoft.Json uses and the public setter both let
                // SchoolYearTypeReference end up null.
                throw new InvalidDataException("SchoolYearTypeReference is a required property for RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment and cannot be null");
            }
            else
            {
                // The reference is stored as passed, so the caller and this object share the same
                // instance.
                this.SchoolYearTypeReference = SchoolYearTypeReference;
            }
            // The four descriptors are optional and stored unchanged, so null, empty or over-long
            // values are accepted here and only length is checked later by Validate.
            this.MonitoredDescriptor = MonitoredDescriptor;
            this.ParticipationDescriptor = ParticipationDescriptor;
            this.ProficiencyDescriptor = ProficiencyDescriptor;
            this.ProgressDescriptor = ProgressDescriptor;
        }
        
        /// <summary>
        /// Gets or Sets MonitoredDescriptor
        /// </summary>
        [DataMember(Name="monitoredDescriptor", EmitDefaultValue=false)]
        public string MonitoredDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets ParticipationDescriptor
        /// </summary>
        [DataMember(Name="participationDescriptor", EmitDefaultValue=false)]
        public string ParticipationDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets ProficiencyDescriptor
        /// </summary>
        [DataMember(Name="proficiencyDescriptor", EmitDefaultValue=false)]
        public string ProficiencyDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets ProgressDescriptor
        /// </summary>
        [DataMember(Name="progressDescriptor", EmitDefaultValue=false)]
        public string ProgressDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each field goes on its own two-space indented line between a header line and a
            // closing brace line.
            var sb = new System.Text.StringBuilder();
            sb.Append("class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment {\n");
            // StringBuilder.Append adds nothing for a null string, so an unset descriptor prints
            // as its label followed directly by the newline.
            sb.Append("  MonitoredDescriptor: ").Append(MonitoredDescriptor).Append("\n");
            sb.Append("  ParticipationDescriptor: ").Append(ParticipationDescriptor).Append("\n");
            sb.Append("  ProficiencyDescriptor: ").Append(ProficiencyDescriptor).Append("\n");
            sb.Append("  ProgressDescriptor: ").Append(ProgressDescriptor).Append("\n");
            // Append(object) uses the reference's own ToString, so its text nests inside this
            // dump.
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Because the class carries DataContract, Json.NET writes only the DataMember
            // properties under their given names such as "monitoredDescriptor", and
            // EmitDefaultValue=false drops any that are null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or any other type, which the typed
            // overload then turns into false.
            return this.Equals(input as RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment input)
        {
            // Comparing against null is always false, even when every field of this instance is
            // null.
            if (input == null)
                return false;

            // Each clause is true when both sides are the same string or reference, including both
            // null; otherwise it falls back to Equals on this side, which also gives false when
            // only this side is null.
            return 
                (
                    this.MonitoredDescriptor == input.MonitoredDescriptor ||
                    (this.MonitoredDescriptor != null &&
                    this.MonitoredDescriptor.Equals(input.MonitoredDescriptor))
                ) && 
                (
                    this.ParticipationDescriptor == input.ParticipationDescriptor ||
                    (this.ParticipationDescriptor != null &&
                    this.ParticipationDescriptor.Equals(input.ParticipationDescriptor))
                ) && 
                (
                    this.ProficiencyDescriptor == input.ProficiencyDescriptor ||
                    (this.ProficiencyDescriptor != null &&
                    this.ProficiencyDescriptor.Equals(input.ProficiencyDescriptor))
                ) && 
                (
                    this.ProgressDescriptor == input.ProgressDescriptor ||
                    (this.ProgressDescriptor != null &&
                    this.ProgressDescriptor.Equals(input.ProgressDescriptor))
                ) && 
                (
                    this.SchoolYearTypeReference == input.SchoolYearTypeReference ||
                    (this.SchoolYearTypeReference != null &&
                    this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap past int range instead of throwing when the
            // project compiles with overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // The sum starts at 41 and becomes hashCode * 59 plus each non-null field's hash,
                // so an instance with every field null hashes to 41.
                int hashCode = 41;
                // Null fields are skipped rather than mixed in as zero; with only
                // MonitoredDescriptor set and its hash h, the result is 41 * 59 + h = 2419 + h.
                if (this.MonitoredDescriptor != null)
                    hashCode = hashCode * 59 + this.MonitoredDescriptor.GetHashCode();
                // Field order matters: the same values in different fields give different results
                // because each earlier total is multiplied by 59 again.
                if (this.ParticipationDescriptor != null)
                    hashCode = hashCode * 59 + this.ParticipationDescriptor.GetHashCode();
                if (this.ProficiencyDescriptor != null)
                    hashCode = hashCode * 59 + this.ProficiencyDescriptor.GetHashCode();
                if (this.ProgressDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgressDescriptor.GetHashCode();
                // The reference contributes through its own GetHashCode, so hashes match for
                // Equals-equal instances only as far as that type's hash agrees with its Equals.
                if (this.SchoolYearTypeReference != null)
                    hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
                // Mutating any of the five settable fields changes this value, so an instance used
                // as a dictionary key or set member should not be changed while stored.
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
            // MonitoredDescriptor (string) maxLength
            if(this.MonitoredDescriptor != null && this.MonitoredDescriptor.Length > 306)
            {
                // The test is Length > 306, so a 306-character descriptor passes and 307 fails;
                // null skips the check.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MonitoredDescriptor, length must be less than 306.", new [] { "MonitoredDescriptor" });
            }

            // ParticipationDescriptor (string) maxLength
            if(this.ParticipationDescriptor != null && this.ParticipationDescriptor.Length > 306)
            {
                // Every check runs independently, so one call can yield up to four results, one
                // per over-long descriptor, each naming its property as the member.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ParticipationDescriptor, length must be less than 306.", new [] { "ParticipationDescriptor" });
            }

            // ProficiencyDescriptor (string) maxLength
            if(this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Length > 306)
            {
                // This method is an explicit interface member, so it runs only through
                // IValidatableObject, for example from Validator.TryValidateObject, not as a
                // public method on the class.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProficiencyDescriptor, length must be less than 306.", new [] { "ProficiencyDescriptor" });
            }

            // ProgressDescriptor (string) maxLength
            if(this.ProgressDescriptor != null && this.ProgressDescriptor.Length > 306)
            {
                // SchoolYearTypeReference is not examined by any check here, so a null reference
                // set after construction passes validation.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgressDescriptor, length must be less than 306.", new [] { "ProgressDescriptor" });
            }

            // Ends the iterator; an instance with no over-long descriptor yields an empty
            // sequence, which callers read as valid.
            yield break;
        }
    }

}
