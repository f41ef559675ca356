namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea
    /// </summary>
    [DataContract]
    public partial class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea : IEquatable<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea class.
        /// </summary>
        /// <param name="cteProgramAreaDescriptor">The identifier code for CTE concentrations.. (required).</param>
        [JsonConstructorAttribute]
        protected WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea() { }

        /// <summary>
        /// A null descriptor throws even though null is the default, so the parameterless call
        /// always fails. Deserialization uses the protected constructor and skips this check.
        /// </summary>
        public WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea(string cteProgramAreaDescriptor = default)
        {
            // Only null is rejected; an empty string is accepted and stored.
            if (cteProgramAreaDescriptor == null)
                throw new InvalidDataException("cteProgramAreaDescriptor is a required property for WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea and cannot be null");
            else
                CteProgramAreaDescriptor = cteProgramAreaDescriptor;
        }

        /// <summary>
        /// The identifier code for CTE concentrations.
        /// </summary>
        /// <value>The identifier code for CTE concentrations.</value>
        [DataMember(Name="cteProgramAreaDescriptor", EmitDefaultValue=false)]
        public string CteProgramAreaDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea {\n");
            // A null descriptor, reachable through the setter, prints as an empty value.
            sb.Append("  CteProgramAreaDescriptor: ").Append(CteProgramAreaDescriptor).Append("\n");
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
            return this.Equals(input as WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea input)
        {
            if (input == null)
                return false;

            // Comparison is ordinal and case-sensitive, and two nulls count as equal.
            return 
                (
                    this.CteProgramAreaDescriptor == input.CteProgramAreaDescriptor ||
                    (this.CteProgramAreaDescriptor != null &&
                    this.CteProgramAreaDescriptor.Equals(input.CteProgramAreaDescriptor))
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
                // The hash is 41 for a null descriptor, else 2419 + the string's hash, wrapping on
                // overflow.
                int hashCode = 41;
                if (this.CteProgramAreaDescriptor != null)
                    hashCode = hashCode * 59 + this.CteProgramAreaDescriptor.GetHashCode();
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
            // CteProgramAreaDescriptor (string) maxLength
            if(this.CteProgramAreaDescriptor != null && this.CteProgramAreaDescriptor.Length > 306)
            {
                // The limit is inclusive: 306 characters pass and 307 yield this result. Null is
                // not reported here, even though the constructor requires a value.
                yield return new ValidationResult("Invalid value for CteProgramAreaDescriptor, length must be less than 306.", new [] { "CteProgramAreaDescriptor" });
            }
        }
    }
}
