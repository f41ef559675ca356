/*
 * A data model for a student's English language proficiency assessment record, carrying four
 * descriptor strings and a required school-year reference. The public constructor rejects a
 * missing school-year reference, while Newtonsoft.Json builds instances through the protected
 * constructor and then sets properties. The DataMember names give the JSON property names, and
 * ToJson serializes through them. Equals and GetHashCode compare the same five properties, and
 * Validate checks descriptor lengths on request.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources
{
    [DataContractAttribute]
    public class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment : IEquatable<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>, IValidatableObject
    {
        /// <summary>
        /// Marked for Newtonsoft.Json deserialization, which then fills the properties, so an
        /// object built from JSON does not pass through the null check on the school-year reference
        /// in the public constructor.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment() { }
        /// <summary>
        /// Every argument defaults to null, but omitting schoolYearTypeReference still throws, so
        /// callers must always pass it.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(string monitoredDescriptor = null, string participationDescriptor = null, string proficiencyDescriptor = null, string progressDescriptor = null, RalvoBexSchoolYearTypeReference schoolYearTypeReference = null)
        {
            // The check runs before any property is assigned, so a failed call leaves no partially
            // built object.
            if (schoolYearTypeReference == null) throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment and cannot be null");
            else
                this.SchoolYearTypeReference = schoolYearTypeReference;
            this.MonitoredDescriptor = monitoredDescriptor;
            this.ParticipationDescriptor = participationDescriptor;
            this.ProficiencyDescriptor = proficiencyDescriptor;
            this.ProgressDescriptor = progressDescriptor;
        }

        /// <summary>
        /// With EmitDefaultValue false, a null descriptor is left out of the serialized output
        /// rather than written as null.
        /// </summary>
        [DataMember(Name = "monitoredDescriptor", EmitDefaultValue = false)]
        public string MonitoredDescriptor { get; set; }

        [DataMember(Name = "participationDescriptor", EmitDefaultValue = false)]
        public string ParticipationDescriptor { get; set; }

        [DataMember(Name = "proficiencyDescriptor", EmitDefaultValue = false)]
        public string ProficiencyDescriptor { get; set; }

        [DataMember(Name = "progressDescriptor", EmitDefaultValue = false)]
        public string ProgressDescriptor { get; set; }

        /// <summary>
        /// This property is set to non-null by the public constructor, but it has a public setter
        /// and the JSON path skips the constructor check, so it can still be null at run time.
        /// </summary>
        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        public override string ToString()
        {
            // Null properties append nothing, giving lines such as "  MonitoredDescriptor: " with
            // an empty value, and the school-year reference is appended through its own ToString.
            var sb = new System.Text.StringBuilder();
            sb.Append("class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment {\n");
            sb.Append("  MonitoredDescriptor: ").Append(MonitoredDescriptor).Append("\n");
            sb.Append("  ParticipationDescriptor: ").Append(ParticipationDescriptor).Append("\n");
            sb.Append("  ProficiencyDescriptor: ").Append(ProficiencyDescriptor).Append("\n");
            sb.Append("  ProgressDescriptor: ").Append(ProgressDescriptor).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        public virtual string ToJson()
        {
            // Indented formatting spreads the output over several lines, and property names follow
            // the DataMember names such as "monitoredDescriptor".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        public override bool Equals(object input)
        {
            // A null or an object of another type becomes null through the as cast, and the typed
            // overload then returns false.
            return this.Equals(input as RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment);
        }

        public bool Equals(RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment input)
        {
            if (input == null)
                return false;

            // The string == checks compare values and treat two nulls as equal. The object casts
            // on the school-year reference make its first check a reference comparison, so the
            // same instance or two nulls match before Equals is called.
            return
                (
                    this.MonitoredDescriptor == input.MonitoredDescriptor ||
                    (this.MonitoredDescriptor != null && this.MonitoredDescriptor.Equals(input.MonitoredDescriptor))
                ) &&
                (
                    this.ParticipationDescriptor == input.ParticipationDescriptor ||
                    (this.ParticipationDescriptor != null && this.ParticipationDescriptor.Equals(input.ParticipationDescriptor))
                ) &&
                (
                    this.ProficiencyDescriptor == input.ProficiencyDescriptor ||
                    (this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Equals(input.ProficiencyDescriptor))
                ) &&
                (
                    this.ProgressDescriptor == input.ProgressDescriptor ||
                    (this.ProgressDescriptor != null && this.ProgressDescriptor.Equals(input.ProgressDescriptor))
                ) &&
                (
                    (object)this.SchoolYearTypeReference == (object)input.SchoolYearTypeReference ||
                    (this.SchoolYearTypeReference != null && this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
                );
        }

        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null property multiplies the running value by 59 before adding its own
                // hash. With only MonitoredDescriptor set and its hash h, the result is 41 * 59 +
                // h = 2419 + h. Null properties are skipped, which keeps the result in step with
                // Equals.
                int hashCode = 41;
                if (this.MonitoredDescriptor != null)
                    hashCode = hashCode * 59 + this.MonitoredDescriptor.GetHashCode();
                if (this.ParticipationDescriptor != null)
                    hashCode = hashCode * 59 + this.ParticipationDescriptor.GetHashCode();
                if (this.ProficiencyDescriptor != null)
                    hashCode = hashCode * 59 + this.ProficiencyDescriptor.GetHashCode();
                if (this.ProgressDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgressDescriptor.GetHashCode();
                if (this.SchoolYearTypeReference != null)
                    hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it runs only through an
        /// IValidatableObject reference such as the one DataAnnotations' Validator uses. Results
        /// are produced lazily, one for each descriptor longer than 306 characters, so a length of
        /// exactly 306 passes.
        /// </summary>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null descriptor is never reported. The school-year reference is not checked here.
            if (this.MonitoredDescriptor != null && this.MonitoredDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MonitoredDescriptor, length must be less than 306.", new[] { "MonitoredDescriptor" });
            }
            if (this.ParticipationDescriptor != null && this.ParticipationDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ParticipationDescriptor, length must be less than 306.", new[] { "ParticipationDescriptor" });
            }
            if (this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProficiencyDescriptor, length must be less than 306.", new[] { "ProficiencyDescriptor" });
            }
            if (this.ProgressDescriptor != null && this.ProgressDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgressDescriptor, length must be less than 306.", new[] { "ProgressDescriptor" });
            }
        }
    }
}
