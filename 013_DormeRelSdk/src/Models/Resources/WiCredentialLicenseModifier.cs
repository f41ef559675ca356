using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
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
    /// WiCredentialLicenseModifier
    /// </summary>
    [DataContract]
    public class WiCredentialLicenseModifier : IEquatable<WiCredentialLicenseModifier>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiCredentialLicenseModifier" /> class.
        /// </summary>
        /// <param name="licenseModifierDescriptor">licenseModifierDescriptor (required).</param>
        [JsonConstructorAttribute]
        protected WiCredentialLicenseModifier() { }
        /// <summary>
        /// Json.NET builds instances through the protected constructor, which skips this null
        /// check.
        /// </summary>
        public WiCredentialLicenseModifier(string licenseModifierDescriptor = default)
        {
            // to ensure "licenseModifierDescriptor" is required (not null)
            if (licenseModifierDescriptor == null) {
                // A null descriptor throws InvalidDataException. An empty string is still
                // accepted.
                throw new InvalidDataException("licenseModifierDescriptor is a required property for WiCredentialLicenseModifier and cannot be null");
            } else {
                this.LicenseModifierDescriptor = licenseModifierDescriptor;
            }
        }
        
        /// <summary>
        /// Gets or Sets LicenseModifierDescriptor
        /// </summary>
        [DataMember(Name="licenseModifierDescriptor", EmitDefaultValue=false)]
        public string LicenseModifierDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null descriptor prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class WiCredentialLicenseModifier {\n");
            sb.Append("  LicenseModifierDescriptor: ").Append(LicenseModifierDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null descriptor is omitted from the JSON.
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
            return this.Equals(input as WiCredentialLicenseModifier);
        }

        /// <summary>
        /// Returns true if WiCredentialLicenseModifier instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCredentialLicenseModifier to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCredentialLicenseModifier input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // The comparison is ordinal string equality, and two nulls count as equal.
            return 
                (
                    this.LicenseModifierDescriptor == input.LicenseModifierDescriptor ||
                    (this.LicenseModifierDescriptor != null &&
                    this.LicenseModifierDescriptor.Equals(input.LicenseModifierDescriptor))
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
                // The hash is 2419 + the descriptor's hash, or 41 when the descriptor is null.
                int hashCode = 41;
                if (this.LicenseModifierDescriptor != null)
                    hashCode = hashCode * 59 + this.LicenseModifierDescriptor.GetHashCode();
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
            // LicenseModifierDescriptor (string) maxLength
            if (this.LicenseModifierDescriptor != null && this.LicenseModifierDescriptor.Length > 306)
            {
                // Only lengths over 306 are reported, so exactly 306 characters passes. A null
                // descriptor passes too.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LicenseModifierDescriptor, length must be less than 306.", new [] { "LicenseModifierDescriptor" });
            }

            // At most one result is yielded.
            yield break;
        }
    }

}
