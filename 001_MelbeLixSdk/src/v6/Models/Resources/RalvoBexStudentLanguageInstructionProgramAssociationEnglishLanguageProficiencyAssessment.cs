/*
 * Models one English language proficiency assessment record attached to a student's language
 * instruction program association, with four optional descriptor strings and a required school
 * year reference. The public constructor enforces that reference, but the protected parameterless
 * constructor that Json.NET uses and the public setters both bypass that check. DataMember names
 * set the JSON keys used by ToJson, and null members are left out. Equals and GetHashCode compare
 * all five properties together. Validate reports descriptors longer than 306 characters.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment 
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment :  IEquatable<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        /// <param name="monitoredDescriptor">MonitoredDescriptor.</param>
        /// <param name="participationDescriptor">ParticipationDescriptor.</param>
        /// <param name="proficiencyDescriptor">ProficiencyDescriptor.</param>
        /// <param name="progressDescriptor">ProgressDescriptor.</param>
        /// <param name="schoolYearTypeReference">SchoolYearTypeReference (required).</param>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(string monitoredDescriptor = default(string), string participationDescriptor = default(string), string proficiencyDescriptor = default(string), string progressDescriptor = default(string), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference))
        {
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null)
            {
                // Throwing here stops an instance from being built through this constructor
                // without a school year, even though every parameter has a default.
                throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment and cannot be null");
            }
            else
            {
                // Because the property setter is public, callers can still set this to null later,
                // so other code should not assume it is non-null.
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            
            // The descriptors are copied without any length check; over-long values are reported
            // only when Validate is run.
            this.MonitoredDescriptor = monitoredDescriptor;
            this.ParticipationDescriptor = participationDescriptor;
            this.ProficiencyDescriptor = proficiencyDescriptor;
            this.ProgressDescriptor = progressDescriptor;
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
            // Builds a multi-line debug dump with one labelled line per property in declaration
            // order.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment {\n");
            // A null string appends nothing, so a missing descriptor shows as an empty value after
            // its label rather than the word null.
            sb.Append("  MonitoredDescriptor: ").Append(MonitoredDescriptor).Append("\n");
            sb.Append("  ParticipationDescriptor: ").Append(ParticipationDescriptor).Append("\n");
            sb.Append("  ProficiencyDescriptor: ").Append(ProficiencyDescriptor).Append("\n");
            sb.Append("  ProgressDescriptor: ").Append(ProgressDescriptor).Append("\n");
            // Appending the reference object uses that object's own ToString, and a null reference
            // again leaves the value empty.
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("}\n");
            // The result ends with a newline after the closing brace, so concatenated dumps stay
            // on separate lines.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes through Json.NET with indentation, so only the DataMember properties are
            // written and null ones are omitted because of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or any other type, which the typed
            // overload turns into false.
            return this.Equals(input as RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment input)
        {
            // A null argument is never equal, which also keeps the comparison below from
            // dereferencing it.
            if (input == null)
                return false;

            // Each property first matches through ==, which covers two nulls, and otherwise falls
            // back to the left side's Equals. All five must match, so a single differing
            // descriptor makes the instances unequal.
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
            // The unchecked block lets the repeated multiply-and-add wrap around silently instead
            // of throwing an overflow exception under checked builds.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41 and multiplier 59 mix the fields in order. With all properties null the
                // result stays 41, and with only MonitoredDescriptor set to a string whose hash is
                // h it becomes 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                // Null properties are skipped instead of adding a constant, so two instances that
                // Equals treats as equal still produce the same hash.
                if (this.MonitoredDescriptor != null)
                    hashCode = hashCode * 59 + this.MonitoredDescriptor.GetHashCode();
                if (this.ParticipationDescriptor != null)
                    hashCode = hashCode * 59 + this.ParticipationDescriptor.GetHashCode();
                if (this.ProficiencyDescriptor != null)
                    hashCode = hashCode * 59 + this.ProficiencyDescriptor.GetHashCode();
                if (this.ProgressDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgressDescriptor.GetHashCode();
                // The hash uses mutable properties, so changing any of them while the instance
                // sits in a hash-based collection leaves it filed under its old hash.
                if (this.SchoolYearTypeReference != null)
                    hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
                // The final value mixes only the fields that were present, in the order the checks
                // appear above.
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
                // Only lengths above 306 are rejected, so a 306-character value passes and a
                // 307-character value produces this result, tagged with the property name so
                // callers can map it to a field.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MonitoredDescriptor, length must be less than 306.", new [] { "MonitoredDescriptor" });
            }

            // ParticipationDescriptor (string) maxLength
            if(this.ParticipationDescriptor != null && this.ParticipationDescriptor.Length > 306)
            {
                // Each check runs on its own rather than stopping at the first failure, so one
                // call can return up to four results.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ParticipationDescriptor, length must be less than 306.", new [] { "ParticipationDescriptor" });
            }

            // ProficiencyDescriptor (string) maxLength
            if(this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Length > 306)
            {
                // Null descriptors are treated as valid here, matching their optional role in the
                // constructor.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProficiencyDescriptor, length must be less than 306.", new [] { "ProficiencyDescriptor" });
            }

            // ProgressDescriptor (string) maxLength
            if(this.ProgressDescriptor != null && this.ProgressDescriptor.Length > 306)
            {
                // The school year reference has no check in this method; its presence is enforced
                // only by the public constructor.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgressDescriptor, length must be less than 306.", new [] { "ProgressDescriptor" });
            }
            // This is an iterator, so the checks run only when the caller enumerates the results,
            // and a valid instance yields an empty sequence.
            yield break;
        }
    }
}
