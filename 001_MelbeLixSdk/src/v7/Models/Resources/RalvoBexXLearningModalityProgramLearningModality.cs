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
    /// One learning modality entry. All three values are required at construction, and Validate
    /// bounds ModalityTime to the range 0.0 to 999999.99.
    /// </summary>
    [DataContract]
    public class RalvoBexXLearningModalityProgramLearningModality :  IEquatable<RalvoBexXLearningModalityProgramLearningModality>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexXLearningModalityProgramLearningModality" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexXLearningModalityProgramLearningModality() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexXLearningModalityProgramLearningModality" /> class.
        /// </summary>
        /// <param name="modalityTypeDescriptor">The learning modality variable used for calculating the CRDC STEM minutes of this program for the local education agency (LEA). (required).</param>
        /// <param name="modalityTimeTypeDescriptor">The descriptor used to identify the time type associated with a learning modality. (required).</param>
        /// <param name="modalityTime">An entry for the number of hours or minutes for the identified learning modality variable and indicated timing basis. (required).</param>
        public RalvoBexXLearningModalityProgramLearningModality(string modalityTypeDescriptor = null, string modalityTimeTypeDescriptor = null, double? modalityTime = null)
        {
            // to ensure "modalityTypeDescriptor" is required (not null)
            if (modalityTypeDescriptor == null)
            {
                // The checks run in parameter order. The first null throws InvalidDataException,
                // and no instance is returned.
                throw new InvalidDataException("modalityTypeDescriptor is a required property for RalvoBexXLearningModalityProgramLearningModality and cannot be null");
            }
            else
            {
                // Only null is rejected, so an empty string passes this check. Validate also
                // accepts it, because only the maximum length is checked there.
                this.ModalityTypeDescriptor = modalityTypeDescriptor;
            }
            // to ensure "modalityTimeTypeDescriptor" is required (not null)
            if (modalityTimeTypeDescriptor == null)
            {
                throw new InvalidDataException("modalityTimeTypeDescriptor is a required property for RalvoBexXLearningModalityProgramLearningModality and cannot be null");
            }
            else
            {
                this.ModalityTimeTypeDescriptor = modalityTimeTypeDescriptor;
            }
            // to ensure "modalityTime" is required (not null)
            if (modalityTime == null)
            {
                // ModalityTime must be non-null here, but a value outside its allowed range is
                // still accepted. The range is checked only in Validate.
                throw new InvalidDataException("modalityTime is a required property for RalvoBexXLearningModalityProgramLearningModality and cannot be null");
            }
            else
            {
                // All three properties remain publicly settable after construction, so the
                // required rule applies only at creation time.
                this.ModalityTime = modalityTime;
            }
        }
        
        /// <summary>
        /// The learning modality variable used for calculating the CRDC STEM minutes of this program for the local education agency (LEA).
        /// </summary>
        /// <value>The learning modality variable used for calculating the CRDC STEM minutes of this program for the local education agency (LEA).</value>
        [DataMember(Name="modalityTypeDescriptor", EmitDefaultValue=false)]
        public string ModalityTypeDescriptor { get; set; }

        /// <summary>
        /// The descriptor used to identify the time type associated with a learning modality.
        /// </summary>
        /// <value>The descriptor used to identify the time type associated with a learning modality.</value>
        [DataMember(Name="modalityTimeTypeDescriptor", EmitDefaultValue=false)]
        public string ModalityTimeTypeDescriptor { get; set; }

        /// <summary>
        /// An entry for the number of hours or minutes for the identified learning modality variable and indicated timing basis.
        /// </summary>
        /// <value>An entry for the number of hours or minutes for the identified learning modality variable and indicated timing basis.</value>
        [DataMember(Name="modalityTime", EmitDefaultValue=false)]
        public double? ModalityTime { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexXLearningModalityProgramLearningModality {\n");
            sb.Append("  ModalityTypeDescriptor: ").Append(ModalityTypeDescriptor).Append("\n");
            sb.Append("  ModalityTimeTypeDescriptor: ").Append(ModalityTimeTypeDescriptor).Append("\n");
            // A double is appended in the current culture's format, so the decimal separator can
            // differ between machines.
            sb.Append("  ModalityTime: ").Append(ModalityTime).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An argument of another type casts to null and returns false.
            return this.Equals(input as RalvoBexXLearningModalityProgramLearningModality);
        }

        /// <summary>
        /// Returns true if RalvoBexXLearningModalityProgramLearningModality instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexXLearningModalityProgramLearningModality to be compared</param>
        /// <returns>Boolean</returns> 
        public bool Equals(RalvoBexXLearningModalityProgramLearningModality input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Descriptors are compared with string Equals, which is ordinal and case-sensitive, so
            // descriptors differing only in case are unequal. Times are compared as exact double
            // values.
            return 
                (
                    this.ModalityTypeDescriptor == input.ModalityTypeDescriptor ||
                    (this.ModalityTypeDescriptor != null &&
                    this.ModalityTypeDescriptor.Equals(input.ModalityTypeDescriptor))
                ) && 
                (
                    this.ModalityTimeTypeDescriptor == input.ModalityTimeTypeDescriptor ||
                    (this.ModalityTimeTypeDescriptor != null &&
                    this.ModalityTimeTypeDescriptor.Equals(input.ModalityTimeTypeDescriptor))
                ) && 
                (
                    this.ModalityTime == input.ModalityTime ||
                    (this.ModalityTime != null &&
                    this.ModalityTime.Equals(input.ModalityTime))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked makes the multiplication wrap instead of throwing under checked builds.
            // With all three values set, the result is ((41 * 59 + a) * 59 + b) * 59 + c.
            unchecked // Overflow is fine, just wrap
            {
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                if (this.ModalityTypeDescriptor != null)
                    hash = hash * 59 + this.ModalityTypeDescriptor.GetHashCode();
                if (this.ModalityTimeTypeDescriptor != null)
                    hash = hash * 59 + this.ModalityTimeTypeDescriptor.GetHashCode();
                if (this.ModalityTime != null)
                    hash = hash * 59 + this.ModalityTime.GetHashCode();
                // Because the required values are settable, a later null assignment simply drops
                // that member out of the hash.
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

            // ModalityTypeDescriptor (string) maxLength
            if(this.ModalityTypeDescriptor != null && this.ModalityTypeDescriptor.Length > 306)
            {
                // Only lengths above 306 are reported, so exactly 306 characters is accepted. A
                // null value is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ModalityTypeDescriptor, length must be less than 306.", new [] { "ModalityTypeDescriptor" });
            }

            // ModalityTimeTypeDescriptor (string) maxLength
            if(this.ModalityTimeTypeDescriptor != null && this.ModalityTimeTypeDescriptor.Length > 306)
            {
                // Same 306-character rule for the time type descriptor.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ModalityTimeTypeDescriptor, length must be less than 306.", new [] { "ModalityTimeTypeDescriptor" });
            }

            // ModalityTime (double) maximum
            if(this.ModalityTime > (double)999999.99)
            {
                // A comparison against a null ModalityTime is false, so null raises neither the
                // maximum nor the minimum result. The value 999999.99 itself is allowed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ModalityTime, must be a value less than or equal to 999999.99.", new [] { "ModalityTime" });
            }

            // ModalityTime (double) minimum
            if(this.ModalityTime < (double)0.0)
            {
                // Zero is allowed, and any negative value fails. A NaN value compares false on
                // both checks, so it produces no result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ModalityTime, must be a value greater than or equal to 0.0.", new [] { "ModalityTime" });
            }

            // Up to four results can be yielded. At most one of the two ModalityTime results can
            // occur for any one number.
            yield break;
        }
    }

}
