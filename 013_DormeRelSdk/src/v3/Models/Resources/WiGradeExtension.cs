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
    /// Optional extension fields supporting Grade.
    /// </summary>
    [DataContract]
    public partial class WiGradeExtension : IEquatable<WiGradeExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiGradeExtension class.
        /// </summary>
        /// <param name="certificatedProgramStatusDescriptor">Certified or non-certified status of a grade’s programs of instruction..</param>
        public WiGradeExtension(string certificatedProgramStatusDescriptor = default)
        {
            // The descriptor is optional, so null is stored without complaint.
            CertificatedProgramStatusDescriptor = certificatedProgramStatusDescriptor;
        }
        
        /// <summary>
        /// Certified or non-certified status of a grade’s programs of instruction.
        /// </summary>
        /// <value>Certified or non-certified status of a grade’s programs of instruction.</value>
        [DataMember(Name="certificatedProgramStatusDescriptor", EmitDefaultValue=false)]
        public string CertificatedProgramStatusDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiGradeExtension {\n");
            // A null descriptor prints as an empty value after the label.
            sb.Append("  CertificatedProgramStatusDescriptor: ").Append(CertificatedProgramStatusDescriptor).Append("\n");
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
            return this.Equals(input as WiGradeExtension);
        }

        /// <summary>
        /// Returns true if WiGradeExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiGradeExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiGradeExtension input)
        {
            if (input == null)
                return false;

            // Comparison is ordinal and case-sensitive, and two nulls are equal through the
            // reference test.
            return 
                (
                    this.CertificatedProgramStatusDescriptor == input.CertificatedProgramStatusDescriptor ||
                    (this.CertificatedProgramStatusDescriptor != null &&
                    this.CertificatedProgramStatusDescriptor.Equals(input.CertificatedProgramStatusDescriptor))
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
                if (this.CertificatedProgramStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.CertificatedProgramStatusDescriptor.GetHashCode();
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
            // CertificatedProgramStatusDescriptor (string) maxLength
            if(this.CertificatedProgramStatusDescriptor != null && this.CertificatedProgramStatusDescriptor.Length > 306)
            {
                // The limit is inclusive: 306 characters pass and 307 yield this result. Null is
                // not reported.
                yield return new ValidationResult("Invalid value for CertificatedProgramStatusDescriptor, length must be less than 306.", new [] { "CertificatedProgramStatusDescriptor" });
            }
        }
    }
}
