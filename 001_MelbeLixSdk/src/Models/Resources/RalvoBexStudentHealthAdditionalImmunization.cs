using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace MelbeLix.Sdk.Models.Resources
{ 
    /// <summary>
    /// Only members marked DataMember are serialized, and with EmitDefaultValue=false Json.NET
    /// leaves null properties out of the JSON instead of writing null.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentHealthAdditionalImmunization : IEquatable<RalvoBexStudentHealthAdditionalImmunization>, IValidatableObject
    {
        /// <summary>
        /// Json.NET builds instances through this constructor when deserializing, so the null check
        /// below is skipped and ImmunizationName can arrive null.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentHealthAdditionalImmunization() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentHealthAdditionalImmunization" /> class.
        /// </summary>
        /// <param name="immunizationName"> (required).</param>
        /// <param name="dates">Dates.</param>
        public RalvoBexStudentHealthAdditionalImmunization(string immunizationName = null, List<RalvoBexStudentHealthAdditionalImmunizationDate> dates = null)
        {
            // to ensure "ImmunizationName" is required (not null)
            if (immunizationName == null)
            {
                // Thrown before any property is set, so no half-built instance is returned.
                throw new InvalidDataException("immunizationName is a required property for RalvoBexStudentHealthAdditionalImmunization and cannot be null");
            }
            else
            {
                this.ImmunizationName = immunizationName;
            }
            // The caller's list reference is stored as is, so later changes to that list show up
            // here. Null is accepted.
            this.Dates = dates;
        }
        
        /// <summary>
        /// Gets or Sets ImmunizationName
        /// </summary>
        [DataMember(Name="immunizationName", EmitDefaultValue=false)]
        public string ImmunizationName { get; set; }

        /// <summary>
        /// Gets or Sets Dates
        /// </summary>
        [DataMember(Name="dates", EmitDefaultValue=false)]
        public List<RalvoBexStudentHealthAdditionalImmunizationDate> Dates { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentHealthAdditionalImmunization {\n");
            sb.Append("  ImmunizationName: ").Append(ImmunizationName).Append("\n");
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
            return this.Equals(input as RalvoBexStudentHealthAdditionalImmunization);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentHealthAdditionalImmunization instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentHealthAdditionalImmunization to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentHealthAdditionalImmunization input)
        {
            if (input == null)
                return false;

            // Strings compare by ordinal value. Dates match only when both are null or both hold
            // equal entries in the same order; a null list never equals an empty one.
            return 
            (
                this.ImmunizationName == input.ImmunizationName ||
                (this.ImmunizationName != null &&
                this.ImmunizationName.Equals(input.ImmunizationName))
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
                // Each non-null field is folded in as hash * 59 + field hash, wrapping on
                // overflow. With every field null the result stays 41.
                int hashCode = 41;
                if (this.ImmunizationName != null)
                {
                    hashCode = (hashCode * 59) + this.ImmunizationName.GetHashCode();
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
            // ImmunizationName (string) maxLength
            if (this.ImmunizationName != null && this.ImmunizationName.Length > 100)
            {
                // A name of exactly 100 characters passes; 101 gives this result. A null name is
                // not reported here, and nothing is checked until the caller enumerates the
                // results.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ImmunizationName, length must be less than 100.", new [] { "ImmunizationName" });
            }

            yield break;
        }
    }
}
