using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
namespace DormeRel.Sdk.v6.Models.Resources {
    /// <summary>
    /// WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea
    /// </summary>
    [DataContract]
    public class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea : IEquatable<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>, IValidatableObject {
        /// <summary>
        /// Json.NET uses this parameterless constructor during deserialization, so a payload
        /// without the descriptor does not trip the null check below. It is protected, so code
        /// outside the type must go through the checked constructor.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea" /> class.
        /// </summary>
        /// <param name="cteProgramAreaDescriptor">The fully qualified URI to the CTE Program Area descriptor. (required).</param>
        public WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea(string cteProgramAreaDescriptor = null) {

            // The descriptor is required, and a null fails at construction. The null default only
            // keeps the signature optional-looking, so leaving the argument out always throws. An
            // empty string is not rejected here.
            if (cteProgramAreaDescriptor == null) {
                throw new System.IO.InvalidDataException("cteProgramAreaDescriptor is a required property for WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea and cannot be null");
            }

            // The property has a public setter, so the non-null rule holds only at construction.
            // Later code can still set it back to null.
            this.CteProgramAreaDescriptor = cteProgramAreaDescriptor;
        }

        /// <summary>
        /// The fully qualified URI to the CTE Program Area descriptor.
        /// </summary>
        /// <value>The fully qualified URI to the CTE Program Area descriptor.</value>
        [DataMember(Name = "cteProgramAreaDescriptor", EmitDefaultValue = false)]
        public string CteProgramAreaDescriptor { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea {\n");
            // A null descriptor appends nothing, so a missing value shows as an empty field rather
            // than the word null.
            sb.Append("  CteProgramAreaDescriptor: ").Append(CteProgramAreaDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Json.NET honours the DataContract and DataMember attributes, so the JSON keys are
            // the camel-case DataMember names. Because EmitDefaultValue is false, a null
            // descriptor is left out of the JSON instead of being written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // A null argument or an object of an unrelated type becomes null through the as cast,
            // so the call returns false.
            return this.Equals(input as WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea input) {
            if (input == null)
                return false;

            // The reference check covers the case where both values are null. Otherwise the
            // strings are compared ordinally and case-sensitively, so two descriptors that differ
            // only in letter case are unequal.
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // The hash starts at 41 and each non-null field multiplies by 59 and adds. For
                // example, a null descriptor gives 41, and a set one gives 41 * 59 + h, which is
                // 2419 + h. Wraparound is expected inside unchecked.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // CteProgramAreaDescriptor (string) maxLength
            if (this.CteProgramAreaDescriptor != null && this.CteProgramAreaDescriptor.Length > 306) {
                // Lengths up to and including 306 pass, and 307 or more yields one result tagged
                // with the member name. A null descriptor is not reported here, because only the
                // constructor rejects null.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CteProgramAreaDescriptor, length must be less than 306.", new[] { "CteProgramAreaDescriptor" });
            }

            yield break;
        }
    }
}
