using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace RalvoBex.OdsApi.Model
{ 
    /// <summary>
    /// EnglishLanguageProficiencyAssessment
    /// </summary>
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment : IEquatable<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// Required by Json.NET for Deserialization.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        /// <param name="monitoredDescriptor">The monitored descriptor.</param>
        /// <param name="participationDescriptor">The student's participation status in the test.</param>
        /// <param name="proficiencyDescriptor">The student's level of proficiency in English required in the test state's guidelines.</param>
        /// <param name="progressDescriptor">The LEA's evaluation of the student's progress with learning English necessary for the next grade.</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="ext">Contains extended properties for the resource</param>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(string monitoredDescriptor = null, string participationDescriptor = null, string proficiencyDescriptor = null, string progressDescriptor = null, RalvoBexSchoolYearTypeReference schoolYearTypeReference = null, Object ext = null)
        {
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null)
            {
                // Throwing here keeps SchoolYearTypeReference from being null on any instance
                // built through this constructor. The protected parameterless constructor does no
                // such check, so an instance that Json.NET creates can still hold null here.
                throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment and cannot be null");
            }
            else
            {
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            // The descriptors and Ext may be null. Because their DataMember entries set
            // EmitDefaultValue=false, null members are left out of the JSON entirely rather than
            // written as null.
            this.MonitoredDescriptor = monitoredDescriptor;
            this.ParticipationDescriptor = participationDescriptor;
            this.ProficiencyDescriptor = proficiencyDescriptor;
            this.ProgressDescriptor = progressDescriptor;
            this.Ext = ext;
        }
        
        /// <summary>
        /// Gets or Sets MonitoredDescriptor
        /// </summary>
        [DataMember(Name="monitoredDescriptor", EmitDefaultValue=false)]
        public string MonitoredDescriptor { get; set; }
        /// <summary>
        /// The student&#39;s participation status in the test.
        /// </summary>
        /// <value>The student&#39;s participation status in the test.</value>
        [DataMember(Name="participationDescriptor", EmitDefaultValue=false)]
        public string ParticipationDescriptor { get; set; }
        /// <summary>
        /// The student&#39;s level of proficiency in English required in the test state&#39;s guidelines.
        /// </summary>
        /// <value>The student&#39;s level of proficiency in English required in the test state&#39;s guidelines.</value>
        [DataMember(Name="proficiencyDescriptor", EmitDefaultValue=false)]
        public string ProficiencyDescriptor { get; set; }
        /// <summary>
        /// The LEA&#39;s evaluation of the student&#39;s progress with learning English necessary for the next grade.
        /// </summary>
        /// <value>The LEA&#39;s evaluation of the student&#39;s progress with learning English necessary for the next grade.</value>
        [DataMember(Name="progressDescriptor", EmitDefaultValue=false)]
        public string ProgressDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
        /// <summary>
        /// Contains extended properties for the resource
        /// </summary>
        [DataMember(Name="_ext", EmitDefaultValue=false)]
        public Object Ext { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment {\n");
            // StringBuilder.Append writes nothing for a null value, so a null descriptor shows as
            // an empty value after its label.
            sb.Append("  MonitoredDescriptor: ").Append(this.MonitoredDescriptor).Append("\n");
            sb.Append("  ParticipationDescriptor: ").Append(this.ParticipationDescriptor).Append("\n");
            sb.Append("  ProficiencyDescriptor: ").Append(this.ProficiencyDescriptor).Append("\n");
            sb.Append("  ProgressDescriptor: ").Append(this.ProgressDescriptor).Append("\n");
            // The reference is written through its own ToString.
            sb.Append("  SchoolYearTypeReference: ").Append(this.SchoolYearTypeReference).Append("\n");
            sb.Append("  Ext: ").Append(Ext).Append("\n");
            
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Property names in the output come from the DataMember names, such as "_ext" for Ext,
            // and null members are omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast gives null for null input and for objects of any other type, so both
            // compare unequal.
            return this.Equals(input as RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment input)
        {
            if (input == null)
                return false;
            // Each member matches when both sides are null, when == already holds, or when Equals
            // holds. For strings, == compares contents with case-sensitive ordinal rules. For Ext,
            // typed as Object, == compares references, so value equality depends on Equals of
            // whatever runtime type Ext holds.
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
                ) && 
                (
                    this.Ext == input.Ext ||
                    (this.Ext != null &&
                    this.Ext.Equals(input.Ext))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 six times exceeds int range, so the arithmetic must not throw on
            // overflow and is left to wrap.
            unchecked // Overflow is fine, just wrap
            {
                // Null members are skipped rather than mixed in. For example, with only
                // MonitoredDescriptor set to a string whose hash is h, the result is 41 * 59 + h =
                // 2419 + h. Every member used in Equals is also hashed here, so equal instances
                // produce equal hashes. Because every property is settable, changing one changes
                // the hash of an instance already stored as a dictionary or set key.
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
                if (Ext != null)
                    hashCode = hashCode * 59 + this.Ext.GetHashCode();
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
          // Only the four descriptor lengths are checked. A null descriptor passes, a length of
          // 306 passes, and a length of 307 fails. A null SchoolYearTypeReference is not reported
          // here. Each over-length descriptor yields its own result, in this order, so one call
          // can return up to four failures.
          if (this.MonitoredDescriptor != null && this.MonitoredDescriptor.Length > 306) {
            yield return new ValidationResult("Invalid value for MonitoredDescriptor, length must be less than 306.", new [] { "MonitoredDescriptor" });
          }          if (this.ParticipationDescriptor != null && this.ParticipationDescriptor.Length > 306) {
            yield return new ValidationResult("Invalid value for ParticipationDescriptor, length must be less than 306.", new [] { "ParticipationDescriptor" });
          }          if (this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Length > 306) {
            yield return new ValidationResult("Invalid value for ProficiencyDescriptor, length must be less than 306.", new [] { "ProficiencyDescriptor" });
          }          if (this.ProgressDescriptor != null && this.ProgressDescriptor.Length > 306) {
            yield return new ValidationResult("Invalid value for ProgressDescriptor, length must be less than 306.", new [] { "ProgressDescriptor" });
          }
            // When no check fails, the sequence is empty, which validators treat as valid.
            yield break;
        }
    }

}
