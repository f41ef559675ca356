using System;
using System.IO;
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
    /// School enrolment extension. Two references are required at construction, and Validate bounds
    /// StudentDaysEnrolled to the range -999.99 to 999.99.
    /// </summary>
    [DataContract]
    public class NeStudentSchoolAssociationExtension :  IEquatable<NeStudentSchoolAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSchoolAssociationExtension" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NeStudentSchoolAssociationExtension() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSchoolAssociationExtension" /> class.
        /// </summary>
        /// <param name="studentDaysEnrolled">Number of student days enrolled in open school..</param>
        /// <param name="residentLocalEducationAgencyReference">residentLocalEducationAgencyReference (required).</param>
        /// <param name="expectedHighSchoolOfGraduationSchoolReference">expectedHighSchoolOfGraduationSchoolReference.</param>
        /// <param name="reportingSchoolReference">reportingSchoolReference (required).</param>
        /// <param name="residentSchoolReference">residentSchoolReference.</param>
        public NeStudentSchoolAssociationExtension(double? studentDaysEnrolled = null, MelbeLix.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = null, MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference expectedHighSchoolOfGraduationSchoolReference = null, MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference reportingSchoolReference = null, MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference residentSchoolReference = null)
        {
            // to ensure "residentLocalEducationAgencyReference" is required (not null)
            if (residentLocalEducationAgencyReference == null)
            {
                // The resident agency reference is checked first. If both required references are
                // null, the message names this one.
                throw new InvalidDataException("residentLocalEducationAgencyReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
            }
            // to ensure "reportingSchoolReference" is required (not null)
            if (reportingSchoolReference == null)
            {
                // The reporting school is required, but the resident school and the expected high
                // school of graduation are optional. All three share the same reference type.
                throw new InvalidDataException("reportingSchoolReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                this.ReportingSchoolReference = reportingSchoolReference;
            }
            // Optional values are assigned only after the required checks pass.
            // StudentDaysEnrolled is stored without a range check here.
            this.StudentDaysEnrolled = studentDaysEnrolled;
            this.ExpectedHighSchoolOfGraduationSchoolReference = expectedHighSchoolOfGraduationSchoolReference;
            this.ResidentSchoolReference = residentSchoolReference;
        }
        
        /// <summary>
        /// Number of student days enrolled in open school.
        /// </summary>
        /// <value>Number of student days enrolled in open school.</value>
        [DataMember(Name="studentDaysEnrolled", EmitDefaultValue=false)]
        public double? StudentDaysEnrolled { get; set; }

        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="residentLocalEducationAgencyReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedHighSchoolOfGraduationSchoolReference
        /// </summary>
        [DataMember(Name="expectedHighSchoolOfGraduationSchoolReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference ExpectedHighSchoolOfGraduationSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets ReportingSchoolReference
        /// </summary>
        [DataMember(Name="reportingSchoolReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference ReportingSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets ResidentSchoolReference
        /// </summary>
        [DataMember(Name="residentSchoolReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference ResidentSchoolReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeStudentSchoolAssociationExtension {\n");
            // The number is printed in the current culture's format. The references print through
            // their own ToString.
            sb.Append("  StudentDaysEnrolled: ").Append(StudentDaysEnrolled).Append("\n");
            sb.Append("  ResidentLocalEducationAgencyReference: ").Append(ResidentLocalEducationAgencyReference).Append("\n");
            sb.Append("  ExpectedHighSchoolOfGraduationSchoolReference: ").Append(ExpectedHighSchoolOfGraduationSchoolReference).Append("\n");
            sb.Append("  ReportingSchoolReference: ").Append(ReportingSchoolReference).Append("\n");
            sb.Append("  ResidentSchoolReference: ").Append(ResidentSchoolReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null optional references and a null day count are left out of the JSON.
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
            return this.Equals(input as NeStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSchoolAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSchoolAssociationExtension to be compared</param>
        /// <returns>Boolean</returns> 
        public bool Equals(NeStudentSchoolAssociationExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // The day count is compared as an exact double. The references are compared through
            // their own Equals, and a null reference matches only null.
            return 
                (
                    this.StudentDaysEnrolled == input.StudentDaysEnrolled ||
                    (this.StudentDaysEnrolled != null &&
                    this.StudentDaysEnrolled.Equals(input.StudentDaysEnrolled))
                ) && 
                (
                    this.ResidentLocalEducationAgencyReference == input.ResidentLocalEducationAgencyReference ||
                    (this.ResidentLocalEducationAgencyReference != null &&
                    this.ResidentLocalEducationAgencyReference.Equals(input.ResidentLocalEducationAgencyReference))
                ) && 
                (
                    this.ExpectedHighSchoolOfGraduationSchoolReference == input.ExpectedHighSchoolOfGraduationSchoolReference ||
                    (this.ExpectedHighSchoolOfGraduationSchoolReference != null &&
                    this.ExpectedHighSchoolOfGraduationSchoolReference.Equals(input.ExpectedHighSchoolOfGraduationSchoolReference))
                ) && 
                (
                    this.ReportingSchoolReference == input.ReportingSchoolReference ||
                    (this.ReportingSchoolReference != null &&
                    this.ReportingSchoolReference.Equals(input.ReportingSchoolReference))
                ) && 
                (
                    this.ResidentSchoolReference == input.ResidentSchoolReference ||
                    (this.ResidentSchoolReference != null &&
                    this.ResidentSchoolReference.Equals(input.ResidentSchoolReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the five-step multiply wrap instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // The order of terms follows the member order, so two references holding equal
                // values in swapped positions produce different hashes.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                if (this.StudentDaysEnrolled != null)
                    hash = hash * 59 + this.StudentDaysEnrolled.GetHashCode();
                if (this.ResidentLocalEducationAgencyReference != null)
                    hash = hash * 59 + this.ResidentLocalEducationAgencyReference.GetHashCode();
                if (this.ExpectedHighSchoolOfGraduationSchoolReference != null)
                    hash = hash * 59 + this.ExpectedHighSchoolOfGraduationSchoolReference.GetHashCode();
                if (this.ReportingSchoolReference != null)
                    hash = hash * 59 + this.ReportingSchoolReference.GetHashCode();
                if (this.ResidentSchoolReference != null)
                    hash = hash * 59 + this.ResidentSchoolReference.GetHashCode();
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

            // StudentDaysEnrolled (double) maximum
            if(this.StudentDaysEnrolled > (double)999.99)
            {
                // 999.99 itself is allowed. A null day count compares false, so it passes both
                // checks.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StudentDaysEnrolled, must be a value less than or equal to 999.99.", new [] { "StudentDaysEnrolled" });
            }

            // StudentDaysEnrolled (double) minimum
            if(this.StudentDaysEnrolled < (double)-999.99)
            {
                // The lower bound is negative, so values down to -999.99 pass, including zero and
                // negatives. NaN passes both checks because every comparison with it is false.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StudentDaysEnrolled, must be a value greater than or equal to -999.99.", new [] { "StudentDaysEnrolled" });
            }

            // At most one of the two range results can be returned for any given value.
            yield break;
        }
    }

}
