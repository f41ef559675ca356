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
    /// WiStudentCTEProgramAssociationExtension
    /// </summary>
    [DataContract]
    public class WiStudentCTEProgramAssociationExtension : IEquatable<WiStudentCTEProgramAssociationExtension>, IValidatableObject {



        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="certificatedProgramStatusDescriptor">The fully qualified URI to the Certificated CTE program status descriptor..</param>
        /// <param name="cteConcentrationCteProgramAreas">The areas of CTE programs and their concentrations that the student is planning to take or has already finished.</param>
        public WiStudentCTEProgramAssociationExtension(string certificatedProgramStatusDescriptor = null, List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> cteConcentrationCteProgramAreas = null) {
            // Both fields are optional and neither is null-checked, so an instance with nothing
            // set is accepted and serializes as an empty JSON object.
            this.CertificatedProgramStatusDescriptor = certificatedProgramStatusDescriptor;
            // The caller's list is stored by reference, so later changes to that list show up in
            // this instance and in its JSON.
            this.CteConcentrationCteProgramAreas = cteConcentrationCteProgramAreas;
        }

        /// <summary>
        /// The fully qualified URI to the Certificated CTE program status descriptor.
        /// </summary>
        /// <value>The fully qualified URI to the Certificated CTE program status descriptor.</value>
        [DataMember(Name = "certificatedProgramStatusDescriptor", EmitDefaultValue = false)]
        public string CertificatedProgramStatusDescriptor { get; set; }

        /// <summary>
        /// The areas of CTE programs and their concentrations that the student is planning to take or has already finished.
        /// </summary>
        /// <value>The areas of CTE programs and their concentrations that the student is planning to take or has already finished.</value>
        [DataMember(Name = "cteConcentrationCteProgramAreas", EmitDefaultValue = false)]
        public List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> CteConcentrationCteProgramAreas { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationExtension {\n");
            sb.Append("  CertificatedProgramStatusDescriptor: ").Append(CertificatedProgramStatusDescriptor).Append("\n");
            // Appending a List writes the list's type name, not its items, so this line does not
            // show the individual areas.
            sb.Append("  CteConcentrationCteProgramAreas: ").Append(CteConcentrationCteProgramAreas).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as WiStudentCTEProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationExtension input) {
            if (input == null)
                return false;

            // Instances are equal only when both the status descriptor and the area list match.
            return
                (
                    this.CertificatedProgramStatusDescriptor == input.CertificatedProgramStatusDescriptor ||
                    (this.CertificatedProgramStatusDescriptor != null &&
                     this.CertificatedProgramStatusDescriptor.Equals(input.CertificatedProgramStatusDescriptor))
                ) &&
                (
                    this.CteConcentrationCteProgramAreas == input.CteConcentrationCteProgramAreas ||
                    this.CteConcentrationCteProgramAreas != null &&
                    input.CteConcentrationCteProgramAreas != null &&
                    this.CteConcentrationCteProgramAreas.SequenceEqual(input.CteConcentrationCteProgramAreas)
                    );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // Fields are mixed in declaration order starting from 41. With only the status
                // descriptor set, the result is 41 * 59 + h.
                int hashCode = 41;
                if (this.CertificatedProgramStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.CertificatedProgramStatusDescriptor.GetHashCode();
                if (this.CteConcentrationCteProgramAreas != null)
                    hashCode = hashCode * 59 + this.CteConcentrationCteProgramAreas.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // CertificatedProgramStatusDescriptor (string) maxLength
            if (this.CertificatedProgramStatusDescriptor != null && this.CertificatedProgramStatusDescriptor.Length > 306) {
                // Only the status descriptor length is checked here, and lengths up to 306 pass.
                // The areas in the list are not validated by this method.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CertificatedProgramStatusDescriptor, length must be less than 306.", new[] { "CertificatedProgramStatusDescriptor" });
            }

            yield break;
        }
    }
}
