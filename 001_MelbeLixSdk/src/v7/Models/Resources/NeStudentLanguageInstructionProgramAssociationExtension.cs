using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v7.Models.Resources
{
    /// <summary>
    /// Extension carrying two optional flags for a language program enrolment. Neither flag is
    /// required, and nothing checks the two against each other.
    /// </summary>
    [DataContract]
    public class NeStudentLanguageInstructionProgramAssociationExtension :  IEquatable<NeStudentLanguageInstructionProgramAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentLanguageInstructionProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="dismissedViaIEPReview">Indicates whether a student's enrollment in a language program is dismissed owing to an Individual Education Program (IEP) review. A \&quot;true\&quot; value of this attribute indicates that the enrollment in the program is officially dismissed, regardless of whether the program assessment or evaluation indicates that a student is still a candidate for the program and regardless of whether the student's cohort year is less than four. A dismissal can also be obtained if the student is re-designated as having English fluency in speaking, reading, writing, and comprehension..</param>
        /// <param name="redesignatedEnglishFluent">Indicates whether a student attained a language proficiency status of English fluency based on language assessment measures, and student enrollment in a language program for students whose primary language is English is officially dismissed. This attribute cannot be \&quot;true\&quot; if the same student's cohort year is four, even if that student  meets all of the language proficiency criteria used to define English fluency. A dismissal can also be obtained if the student is dismissed via an Individual Education Program (IEP) review..</param>
        public NeStudentLanguageInstructionProgramAssociationExtension(bool? dismissedViaIEPReview = null, bool? redesignatedEnglishFluent = null)
        {
            // Both flags are three-state: true, false, or null meaning not supplied. Null is
            // omitted from the serialized output, so it is distinct from an explicit false on the
            // wire.
            this.DismissedViaIEPReview = dismissedViaIEPReview;
            this.RedesignatedEnglishFluent = redesignatedEnglishFluent;
        }
        
        /// <summary>
        /// Indicates whether a student&#x27;s enrollment in a language program is dismissed owing to an Individual Education Program (IEP) review. A \&quot;true\&quot; value of this attribute indicates that the enrollment in the program is officially dismissed, regardless of whether the program assessment or evaluation indicates that a student is still a candidate for the program and regardless of whether the student&#x27;s cohort year is less than four. A dismissal can also be obtained if the student is re-designated as having English fluency in speaking, reading, writing, and comprehension.
        /// </summary>
        /// <value>Indicates whether a student&#x27;s enrollment in a language program is dismissed owing to an Individual Education Program (IEP) review. A \&quot;true\&quot; value of this attribute indicates that the enrollment in the program is officially dismissed, regardless of whether the program assessment or evaluation indicates that a student is still a candidate for the program and regardless of whether the student&#x27;s cohort year is less than four. A dismissal can also be obtained if the student is re-designated as having English fluency in speaking, reading, writing, and comprehension.</value>
        [DataMember(Name="dismissedViaIEPReview", EmitDefaultValue=false)]
        public bool? DismissedViaIEPReview { get; set; }

        /// <summary>
        /// Indicates whether a student attained a language proficiency status of English fluency based on language assessment measures, and student enrollment in a language program for students whose primary language is English is officially dismissed. This attribute cannot be \&quot;true\&quot; if the same student&#x27;s cohort year is four, even if that student  meets all of the language proficiency criteria used to define English fluency. A dismissal can also be obtained if the student is dismissed via an Individual Education Program (IEP) review.
        /// </summary>
        /// <value>Indicates whether a student attained a language proficiency status of English fluency based on language assessment measures, and student enrollment in a language program for students whose primary language is English is officially dismissed. This attribute cannot be \&quot;true\&quot; if the same student&#x27;s cohort year is four, even if that student  meets all of the language proficiency criteria used to define English fluency. A dismissal can also be obtained if the student is dismissed via an Individual Education Program (IEP) review.</value>
        [DataMember(Name="redesignatedEnglishFluent", EmitDefaultValue=false)]
        public bool? RedesignatedEnglishFluent { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeStudentLanguageInstructionProgramAssociationExtension {\n");
            // A null flag prints as an empty value after its label.
            sb.Append("  DismissedViaIEPReview: ").Append(DismissedViaIEPReview).Append("\n");
            sb.Append("  RedesignatedEnglishFluent: ").Append(RedesignatedEnglishFluent).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Only flags that are set appear in the JSON output, because EmitDefaultValue=false
            // hides nulls.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type, or null, returns false.
            return this.Equals(input as NeStudentLanguageInstructionProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentLanguageInstructionProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentLanguageInstructionProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns> 
        public bool Equals(NeStudentLanguageInstructionProgramAssociationExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Null matches only null, so a null flag and false are unequal.
            return 
                (
                    this.DismissedViaIEPReview == input.DismissedViaIEPReview ||
                    (this.DismissedViaIEPReview != null &&
                    this.DismissedViaIEPReview.Equals(input.DismissedViaIEPReview))
                ) && 
                (
                    this.RedesignatedEnglishFluent == input.RedesignatedEnglishFluent ||
                    (this.RedesignatedEnglishFluent != null &&
                    this.RedesignatedEnglishFluent.Equals(input.RedesignatedEnglishFluent))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked keeps the multiply from throwing under checked compilation.
            unchecked // Overflow is fine, just wrap
            {
                // Null flags are skipped. A true or false flag adds the hash of its bool value.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                if (this.DismissedViaIEPReview != null)
                    hash = hash * 59 + this.DismissedViaIEPReview.GetHashCode();
                if (this.RedesignatedEnglishFluent != null)
                    hash = hash * 59 + this.RedesignatedEnglishFluent.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked. The cohort-year constraint described in the flag documentation
            // is not enforced by this model.
            yield break;
        }
    }

}
