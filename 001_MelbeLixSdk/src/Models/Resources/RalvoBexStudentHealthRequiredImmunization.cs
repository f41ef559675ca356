using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Models.Resources
{ 
    /// <summary>
    /// Ties an immunization type descriptor to its dose dates and an optional medical exemption
    /// with its date. Null members are left out of the JSON.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentHealthRequiredImmunization : IEquatable<RalvoBexStudentHealthRequiredImmunization>, IValidatableObject
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, so ImmunizationTypeDescriptor can be
        /// null on an instance read from JSON.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentHealthRequiredImmunization() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentHealthRequiredImmunization" /> class.
        /// </summary>
        /// <param name="immunizationTypeDescriptor"> (required).</param>
        /// <param name="medicalExemption">MedicalExemption.</param>
        /// <param name="medicalExemptionDate">MedicalExemptionDate.</param>
        /// <param name="dates">Dates.</param>
        public RalvoBexStudentHealthRequiredImmunization(string immunizationTypeDescriptor = null, string medicalExemption = null, DateTime? medicalExemptionDate = null, List<RalvoBexStudentHealthRequiredImmunizationDate> dates = null)
        {
            // to ensure "ImmunizationTypeDescriptor" is required (not null)
            if (immunizationTypeDescriptor == null)
            {
                // Thrown before any property is set, so no half-built instance is returned.
                throw new InvalidDataException("immunizationTypeDescriptor is a required property for RalvoBexStudentHealthRequiredImmunization and cannot be null");
            }
            else
            {
                this.ImmunizationTypeDescriptor = immunizationTypeDescriptor;
            }
            // MedicalExemption and MedicalExemptionDate are independent; either may be set without
            // the other.
            this.MedicalExemption = medicalExemption;
            this.MedicalExemptionDate = medicalExemptionDate;
            // The caller's list reference is stored as is, so later changes to that list show up
            // here. Null is accepted.
            this.Dates = dates;
        }
        
        /// <summary>
        /// Gets or Sets ImmunizationTypeDescriptor
        /// </summary>
        [DataMember(Name="immunizationTypeDescriptor", EmitDefaultValue=false)]
        public string ImmunizationTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets MedicalExemption
        /// </summary>
        [DataMember(Name="medicalExemption", EmitDefaultValue=false)]
        public string MedicalExemption { get; set; }

        /// <summary>
        /// Gets or Sets MedicalExemptionDate
        /// </summary>
        [DataMember(Name="medicalExemptionDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? MedicalExemptionDate { get; set; }

        /// <summary>
        /// Gets or Sets Dates
        /// </summary>
        [DataMember(Name="dates", EmitDefaultValue=false)]
        public List<RalvoBexStudentHealthRequiredImmunizationDate> Dates { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentHealthRequiredImmunization {\n");
            sb.Append("  ImmunizationTypeDescriptor: ").Append(ImmunizationTypeDescriptor).Append("\n");
            sb.Append("  MedicalExemption: ").Append(MedicalExemption).Append("\n");
            sb.Append("  MedicalExemptionDate: ").Append(MedicalExemptionDate).Append("\n");
            sb.Append("  Dates: ").Append(Dates).Append("\n");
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
            return this.Equals(input as RalvoBexStudentHealthRequiredImmunization);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentHealthRequiredImmunization instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentHealthRequiredImmunization to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentHealthRequiredImmunization input)
        {
            if (input == null)
                return false;

            // All four fields must match. Strings compare by ordinal value, dates by ticks, and
            // Dates entry by entry in order; a null list never equals an empty one.
            return 
            (
                this.ImmunizationTypeDescriptor == input.ImmunizationTypeDescriptor ||
                (this.ImmunizationTypeDescriptor != null &&
                this.ImmunizationTypeDescriptor.Equals(input.ImmunizationTypeDescriptor))
            ) && 
            (
                this.MedicalExemption == input.MedicalExemption ||
                (this.MedicalExemption != null &&
                this.MedicalExemption.Equals(input.MedicalExemption))
            ) && 
            (
                this.MedicalExemptionDate == input.MedicalExemptionDate ||
                (this.MedicalExemptionDate != null &&
                this.MedicalExemptionDate.Equals(input.MedicalExemptionDate))
            ) && 
            (
                this.Dates == input.Dates ||
                (
                    this.Dates != null &&
                    input.Dates != null &&
                    this.Dates.SequenceEqual(input.Dates)
                )
            );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Fields are folded in the fixed order descriptor, exemption, exemption date,
                // dates, each as hash * 59 + field hash and only when non-null. Reordering changes
                // every stored hash value.
                int hashCode = 41;
                if (this.ImmunizationTypeDescriptor != null)
                {
                    hashCode = (hashCode * 59) + this.ImmunizationTypeDescriptor.GetHashCode();
                }
                if (this.MedicalExemption != null)
                {
                    hashCode = (hashCode * 59) + this.MedicalExemption.GetHashCode();
                }
                if (this.MedicalExemptionDate != null)
                {
                    hashCode = (hashCode * 59) + this.MedicalExemptionDate.GetHashCode();
                }
                if (this.Dates != null)
                {
                    hashCode = (hashCode * 59) + this.Dates.GetHashCode();
                }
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
            // ImmunizationTypeDescriptor (string) maxLength
            if (this.ImmunizationTypeDescriptor != null && this.ImmunizationTypeDescriptor.Length > 306)
            {
                // A descriptor of exactly 306 characters passes; 307 gives this result. Null is
                // not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ImmunizationTypeDescriptor, length must be less than 306.", new [] { "ImmunizationTypeDescriptor" });
            }

            // MedicalExemption (string) maxLength
            if (this.MedicalExemption != null && this.MedicalExemption.Length > 1024)
            {
                // Checked independently of the descriptor, so one call can yield two results.
                // Exactly 1024 characters passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MedicalExemption, length must be less than 1024.", new [] { "MedicalExemption" });
            }

            yield break;
        }
    }
}
