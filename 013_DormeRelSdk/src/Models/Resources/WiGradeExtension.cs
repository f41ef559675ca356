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
    /// WiGradeExtension
    /// </summary>
    [DataContract]
    public class WiGradeExtension : IEquatable<WiGradeExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiGradeExtension" /> class.
        /// </summary>
        /// <param name="certificatedProgramStatusDescriptor">A status descriptor for a reviewed state of a certificated/non-certificated program status of a course..</param>
        public WiGradeExtension(string certificatedProgramStatusDescriptor = default)
        {
            // The status descriptor is optional and stored without checks.
            this.CertificatedProgramStatusDescriptor = certificatedProgramStatusDescriptor;
        }
        
        /// <summary>
        /// A status descriptor for a reviewed state of a certificated/non-certificated program status of a course.
        /// </summary>
        /// <value>A status descriptor for a reviewed state of a certificated/non-certificated program status of a course.</value>
        [DataMember(Name="certificatedProgramStatusDescriptor", EmitDefaultValue=false)]
        public string CertificatedProgramStatusDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null status prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class WiGradeExtension {\n");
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
            // A null status is left out of the JSON.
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
            return this.Equals(input as WiGradeExtension);
        }

        /// <summary>
        /// Returns true if WiGradeExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiGradeExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiGradeExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // The comparison is ordinal, and two null statuses are equal.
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
            // The arithmetic wraps past int.MaxValue instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // The hash is 2419 + the status's hash, or 41 when the status is null.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // CertificatedProgramStatusDescriptor (string) maxLength
            if (this.CertificatedProgramStatusDescriptor != null && this.CertificatedProgramStatusDescriptor.Length > 306)
            {
                // Exactly 306 characters passes, and only longer strings are reported.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CertificatedProgramStatusDescriptor, length must be less than 306.", new [] { "CertificatedProgramStatusDescriptor" });
            }

            // At most one result is produced.
            yield break;
        }
    }

}
