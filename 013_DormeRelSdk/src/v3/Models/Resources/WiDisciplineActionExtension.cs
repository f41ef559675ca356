namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// WiDisciplineActionExtension
    /// </summary>
    [DataContract]
    public partial class WiDisciplineActionExtension : IEquatable<WiDisciplineActionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiDisciplineActionExtension class.
        /// </summary>
        /// <param name="modifiedTermDescriptor">The term descriptor that the assigned beginning and ending dates are bound by..</param>
        /// <param name="earlyReinstatementCondition">True if an expelled student has met any conditions required so they can return to school before the typical expulsion expiration date. A value of false or omit indicates conditions not met..</param>
        public WiDisciplineActionExtension(string modifiedTermDescriptor = default, bool? earlyReinstatementCondition = default)
        {
            // Both values are optional and stored as given. An omitted earlyReinstatementCondition
            // stays null, which the field's description treats like false.
            ModifiedTermDescriptor = modifiedTermDescriptor;
            this.EarlyReinstatementCondition = earlyReinstatementCondition;
        }
        
        /// <summary>
        /// The term descriptor that the assigned beginning and ending dates are bound by.
        /// </summary>
        /// <value>The term descriptor that the assigned beginning and ending dates are bound by.</value>
        [DataMember(Name="modifiedTermDescriptor", EmitDefaultValue=false)]
        public string ModifiedTermDescriptor { get; set; }

        /// <summary>
        /// True if an expelled student has met any conditions required so they can return to school before the typical expulsion expiration date. A value of false or omit indicates conditions not met.
        /// </summary>
        /// <value>True if an expelled student has met any conditions required so they can return to school before the typical expulsion expiration date. A value of false or omit indicates conditions not met.</value>
        [DataMember(Name="earlyReinstatementCondition", EmitDefaultValue=false)]
        public bool? EarlyReinstatementCondition { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiDisciplineActionExtension {\n");
            sb.Append("  ModifiedTermDescriptor: ").Append(ModifiedTermDescriptor).Append("\n");
            // A null bool? prints as empty, while true and false print as "True" and "False".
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
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiDisciplineActionExtension);
        }

        /// <summary>
        /// Returns true if WiDisciplineActionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiDisciplineActionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiDisciplineActionExtension input)
        {
            if (input == null)
                return false;

            // Both fields must match. For bool?, == already treats two nulls as equal, so null,
            // false and true are three distinct values here.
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
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null field folds in as hash * 59 + h. For example, with both set the
                // result is (2419 + h1) * 59 + h2. A null field is skipped rather than mixed in as
                // zero.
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // ModifiedTermDescriptor (string) maxLength
            if(this.ModifiedTermDescriptor != null && this.ModifiedTermDescriptor.Length > 306)
            {
                // The limit is inclusive: 306 characters pass and 307 yield this result.
                // EarlyReinstatementCondition has no checks.
                yield return new ValidationResult("Invalid value for ModifiedTermDescriptor, length must be less than 306.", new [] { "ModifiedTermDescriptor" });
            }
        }
    }
}
