using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WiDisciplineActionExtension
    /// </summary>
    [DataContract]
    public class WiDisciplineActionExtension : IEquatable<WiDisciplineActionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiDisciplineActionExtension" /> class.
        /// </summary>
        /// <param name="modifiedTermDescriptor">A modified term descriptor for a state-specific enumeration.</param>
        /// <param name="earlyReinstatementCondition">earlyReinstatementCondition.</param>
        public WiDisciplineActionExtension(string modifiedTermDescriptor = default, bool? earlyReinstatementCondition = default)
        {
            // Both values are optional and stored unchecked. The bool? keeps true, false and unset
            // apart.
            this.ModifiedTermDescriptor = modifiedTermDescriptor;
            this.EarlyReinstatementCondition = earlyReinstatementCondition;
        }
        
        /// <summary>
        /// A modified term descriptor for a state-specific enumeration
        /// </summary>
        /// <value>A modified term descriptor for a state-specific enumeration</value>
        [DataMember(Name="modifiedTermDescriptor", EmitDefaultValue=false)]
        public string ModifiedTermDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets EarlyReinstatementCondition
        /// </summary>
        [DataMember(Name="earlyReinstatementCondition", EmitDefaultValue=false)]
        public bool? EarlyReinstatementCondition { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null flag or descriptor prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class WiDisciplineActionExtension {\n");
            sb.Append("  ModifiedTermDescriptor: ").Append(ModifiedTermDescriptor).Append("\n");
            sb.Append("  EarlyReinstatementCondition: ").Append(EarlyReinstatementCondition).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null flag is omitted, but false is still written because it is not the default of
            // bool?.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of another type, gives false.
            return this.Equals(input as WiDisciplineActionExtension);
        }

        /// <summary>
        /// Returns true if WiDisciplineActionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiDisciplineActionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiDisciplineActionExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Both properties must match, and two nulls count as a match. An unset flag does not
            // equal false.
            return 
                (
                    this.ModifiedTermDescriptor == input.ModifiedTermDescriptor ||
                    (this.ModifiedTermDescriptor != null &&
                    this.ModifiedTermDescriptor.Equals(input.ModifiedTermDescriptor))
                ) && 
                (
                    this.EarlyReinstatementCondition == input.EarlyReinstatementCondition ||
                    (this.EarlyReinstatementCondition != null &&
                    this.EarlyReinstatementCondition.Equals(input.EarlyReinstatementCondition))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic wraps past int.MaxValue without throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Only non-null properties fold in as hash * 59 + h, so an unset flag and an
                // absent one hash the same.
                int hashCode = 41;
                if (this.ModifiedTermDescriptor != null)
                    hashCode = hashCode * 59 + this.ModifiedTermDescriptor.GetHashCode();
                if (this.EarlyReinstatementCondition != null)
                    hashCode = hashCode * 59 + this.EarlyReinstatementCondition.GetHashCode();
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
            // ModifiedTermDescriptor (string) maxLength
            if (this.ModifiedTermDescriptor != null && this.ModifiedTermDescriptor.Length > 306)
            {
                // Only lengths above 306 are reported. The flag has no limit.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ModifiedTermDescriptor, length must be less than 306.", new [] { "ModifiedTermDescriptor" });
            }

            // Validation produces at most one result.
            yield break;
        }
    }

}
