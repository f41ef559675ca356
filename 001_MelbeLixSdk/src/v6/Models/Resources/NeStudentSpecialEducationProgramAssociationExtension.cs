using System;
using System.Text;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;



namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// NeStudentSpecialEducationProgramAssociationExtension
    /// </summary>
    [DataContract]
        public class NeStudentSpecialEducationProgramAssociationExtension : IEquatable<NeStudentSpecialEducationProgramAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSpecialEducationProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="partCTransitionDelayReasonDescriptor">Reason for late transition from IDEA Part C to IDEA Part B. .</param>
        /// <param name="placementTypeDescriptor">Type of placement (this will most likely only apply to LEAs in Valvitec) .</param>
        /// <param name="specialEducationProgramDescriptor">specialEducationProgramDescriptor.</param>
        /// <param name="initialSpecialEducationEntryDate">First date of student&#39;s special education enrollment (IEP or EP) at anytime during student&#39;s K-12 educational experience. .</param>
        /// <param name="toTakeAlternateAssessment">Indicator student to take alternate state assessments. .</param>
        public NeStudentSpecialEducationProgramAssociationExtension(string partCTransitionDelayReasonDescriptor = default(string), string placementTypeDescriptor = default(string), string specialEducationProgramDescriptor = default(string), DateTime? initialSpecialEducationEntryDate = default(DateTime?), bool? toTakeAlternateAssessment = default(bool?))
        {
            // All five values are optional. The three descriptor strings are length-checked only
            // in Validate.
            this.PartCTransitionDelayReasonDescriptor = partCTransitionDelayReasonDescriptor;
            this.PlacementTypeDescriptor = placementTypeDescriptor;
            this.SpecialEducationProgramDescriptor = specialEducationProgramDescriptor;
            // The date keeps whatever time component the caller supplies. Equality and hashing
            // compare the full DateTime value.
            this.InitialSpecialEducationEntryDate = initialSpecialEducationEntryDate;
            this.ToTakeAlternateAssessment = toTakeAlternateAssessment;
        }
        
        /// <summary>
        /// Reason for late transition from IDEA Part C to IDEA Part B. 
        /// </summary>
        /// <value>Reason for late transition from IDEA Part C to IDEA Part B. </value>
        [DataMember(Name="partCTransitionDelayReasonDescriptor", EmitDefaultValue=false)]
        public string PartCTransitionDelayReasonDescriptor { get; set; }

        /// <summary>
        /// Type of placement (this will most likely only apply to LEAs in Valvitec) 
        /// </summary>
        /// <value>Type of placement (this will most likely only apply to LEAs in Valvitec) </value>
        [DataMember(Name="placementTypeDescriptor", EmitDefaultValue=false)]
        public string PlacementTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets SpecialEducationProgramDescriptor
        /// </summary>
        [DataMember(Name="specialEducationProgramDescriptor", EmitDefaultValue=false)]
        public string SpecialEducationProgramDescriptor { get; set; }

        /// <summary>
        /// First date of student's special education enrollment (IEP or EP) at anytime during student's K-12 educational experience. 
        /// </summary>
        /// <value>First date of student's special education enrollment (IEP or EP) at anytime during student's K-12 educational experience. </value>
        [DataMember(Name="initialSpecialEducationEntryDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? InitialSpecialEducationEntryDate { get; set; }

        /// <summary>
        /// Indicator student to take alternate state assessments. 
        /// </summary>
        /// <value>Indicator student to take alternate state assessments. </value>
        [DataMember(Name="toTakeAlternateAssessment", EmitDefaultValue=false)]
        public bool? ToTakeAlternateAssessment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null values, including an unset date, appear as empty after their labels.
            var sb = new StringBuilder();
            sb.Append("class NeStudentSpecialEducationProgramAssociationExtension {\n");
            sb.Append("  PartCTransitionDelayReasonDescriptor: ").Append(PartCTransitionDelayReasonDescriptor).Append("\n");
            sb.Append("  PlacementTypeDescriptor: ").Append(PlacementTypeDescriptor).Append("\n");
            sb.Append("  SpecialEducationProgramDescriptor: ").Append(SpecialEducationProgramDescriptor).Append("\n");
            // The date is rendered with the current culture's DateTime format here, not with the
            // JSON converter's format.
            sb.Append("  InitialSpecialEducationEntryDate: ").Append(InitialSpecialEducationEntryDate).Append("\n");
            sb.Append("  ToTakeAlternateAssessment: ").Append(ToTakeAlternateAssessment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // InitialSpecialEducationEntryDate is written through SwaggerDateConverter, not
            // Json.NET's default date format. Null members are omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type compares unequal.
            return this.Equals(input as NeStudentSpecialEducationProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSpecialEducationProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSpecialEducationProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSpecialEducationProgramAssociationExtension input)
        {
            // Null input always gives false.
            if (input == null)
                return false;

            // All five fields must match. Strings are compared ordinally, and the date is compared
            // including its time part.
            return 
                (
                    this.PartCTransitionDelayReasonDescriptor == input.PartCTransitionDelayReasonDescriptor ||
                    (this.PartCTransitionDelayReasonDescriptor != null &&
                    this.PartCTransitionDelayReasonDescriptor.Equals(input.PartCTransitionDelayReasonDescriptor))
                ) && 
                (
                    this.PlacementTypeDescriptor == input.PlacementTypeDescriptor ||
                    (this.PlacementTypeDescriptor != null &&
                    this.PlacementTypeDescriptor.Equals(input.PlacementTypeDescriptor))
                ) && 
                (
                    this.SpecialEducationProgramDescriptor == input.SpecialEducationProgramDescriptor ||
                    (this.SpecialEducationProgramDescriptor != null &&
                    this.SpecialEducationProgramDescriptor.Equals(input.SpecialEducationProgramDescriptor))
                ) && 
                (
                    this.InitialSpecialEducationEntryDate == input.InitialSpecialEducationEntryDate ||
                    (this.InitialSpecialEducationEntryDate != null &&
                    this.InitialSpecialEducationEntryDate.Equals(input.InitialSpecialEducationEntryDate))
                ) && 
                (
                    this.ToTakeAlternateAssessment == input.ToTakeAlternateAssessment ||
                    (this.ToTakeAlternateAssessment != null &&
                    this.ToTakeAlternateAssessment.Equals(input.ToTakeAlternateAssessment))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps silently by design.
            unchecked // Overflow is fine, just wrap
            {
                // When every field is null, the hash is 41. Field order matters, because each step
                // multiplies the previous value by 59.
                var hashCode = 41;
                // Null fields contribute nothing, matching Equals, where two nulls are equal.
                if (this.PartCTransitionDelayReasonDescriptor != null)
                    hashCode = hashCode * 59 + this.PartCTransitionDelayReasonDescriptor.GetHashCode();
                if (this.PlacementTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.PlacementTypeDescriptor.GetHashCode();
                if (this.SpecialEducationProgramDescriptor != null)
                    hashCode = hashCode * 59 + this.SpecialEducationProgramDescriptor.GetHashCode();
                if (this.InitialSpecialEducationEntryDate != null)
                    hashCode = hashCode * 59 + this.InitialSpecialEducationEntryDate.GetHashCode();
                if (this.ToTakeAlternateAssessment != null)
                    hashCode = hashCode * 59 + this.ToTakeAlternateAssessment.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // PartCTransitionDelayReasonDescriptor (string) maxLength
            if(this.PartCTransitionDelayReasonDescriptor != null && this.PartCTransitionDelayReasonDescriptor.Length > 306)
            {
                // Only lengths over 306 are reported. A length of exactly 306 passes.
                yield return new ValidationResult("Invalid value for PartCTransitionDelayReasonDescriptor, length must be less than 306.", new [] { "PartCTransitionDelayReasonDescriptor" });
            }
            // PlacementTypeDescriptor (string) maxLength
            if(this.PlacementTypeDescriptor != null && this.PlacementTypeDescriptor.Length > 306)
            {
                // Each descriptor is checked independently, so one call can return up to three
                // results.
                yield return new ValidationResult("Invalid value for PlacementTypeDescriptor, length must be less than 306.", new [] { "PlacementTypeDescriptor" });
            }
            // SpecialEducationProgramDescriptor (string) maxLength
            if(this.SpecialEducationProgramDescriptor != null && this.SpecialEducationProgramDescriptor.Length > 306)
            {
                // Results come back in declaration order: PartC, then Placement, then
                // SpecialEducationProgram.
                yield return new ValidationResult("Invalid value for SpecialEducationProgramDescriptor, length must be less than 306.", new [] { "SpecialEducationProgramDescriptor" });
            }

            // The date and the boolean have no constraints.
            yield break;
        }
    }
}
