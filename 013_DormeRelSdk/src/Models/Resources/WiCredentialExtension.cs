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
    /// WiCredentialExtension
    /// </summary>
    [DataContract]
    public class WiCredentialExtension : IEquatable<WiCredentialExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiCredentialExtension" /> class.
        /// </summary>
        /// <param name="lastApplicationDate">lastApplicationDate.</param>
        /// <param name="lastBackgroundCheckDate">The date for the most recent background check conducted for the individual..</param>
        /// <param name="licenseModifiers">licenseModifiers.</param>
        public WiCredentialExtension(DateTime? lastApplicationDate = default, DateTime? lastBackgroundCheckDate = default, List<WiCredentialLicenseModifier> licenseModifiers = default)
        {
            // No checks are made, so both dates and the list may be null. The list reference is
            // kept as passed.
            this.LastApplicationDate = lastApplicationDate;
            this.LastBackgroundCheckDate = lastBackgroundCheckDate;
            this.LicenseModifiers = licenseModifiers;
        }
        
        /// <summary>
        /// Gets or Sets LastApplicationDate
        /// </summary>
        [DataMember(Name="lastApplicationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(DormeRel.Sdk.Client.SwaggerDateConverter))]
        public DateTime? LastApplicationDate { get; set; }

        /// <summary>
        /// The date for the most recent background check conducted for the individual.
        /// </summary>
        /// <value>The date for the most recent background check conducted for the individual.</value>
        [DataMember(Name="lastBackgroundCheckDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(DormeRel.Sdk.Client.SwaggerDateConverter))]
        public DateTime? LastBackgroundCheckDate { get; set; }

        /// <summary>
        /// Gets or Sets LicenseModifiers
        /// </summary>
        [DataMember(Name="licenseModifiers", EmitDefaultValue=false)]
        public List<WiCredentialLicenseModifier> LicenseModifiers { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Dates print with the current culture's DateTime format. The list prints through its
            // own ToString, not element by element.
            var sb = new StringBuilder();
            sb.Append("class WiCredentialExtension {\n");
            // A null date prints as an empty value after its label.
            sb.Append("  LastApplicationDate: ").Append(LastApplicationDate).Append("\n");
            sb.Append("  LastBackgroundCheckDate: ").Append(LastBackgroundCheckDate).Append("\n");
            sb.Append("  LicenseModifiers: ").Append(LicenseModifiers).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The dates are written through SwaggerDateConverter. Null properties are left out.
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
            return this.Equals(input as WiCredentialExtension);
        }

        /// <summary>
        /// Returns true if WiCredentialExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCredentialExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCredentialExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // The dates are compared as full DateTime values, including the time of day. The
            // modifier lists must hold equal elements in the same order.
            return 
                (
                    this.LastApplicationDate == input.LastApplicationDate ||
                    (this.LastApplicationDate != null &&
                    this.LastApplicationDate.Equals(input.LastApplicationDate))
                ) && 
                (
                    this.LastBackgroundCheckDate == input.LastBackgroundCheckDate ||
                    (this.LastBackgroundCheckDate != null &&
                    this.LastBackgroundCheckDate.Equals(input.LastBackgroundCheckDate))
                ) && 
                (
                    this.LicenseModifiers == input.LicenseModifiers ||
                    this.LicenseModifiers != null &&
                    input.LicenseModifiers != null &&
                    this.LicenseModifiers.SequenceEqual(input.LicenseModifiers)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiplication may wrap past int.MaxValue without throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null property folds in as hash * 59 + h, starting from 41. Two dates
                // give (41 * 59 + d1) * 59 + d2.
                int hashCode = 41;
                if (this.LastApplicationDate != null)
                    hashCode = hashCode * 59 + this.LastApplicationDate.GetHashCode();
                if (this.LastBackgroundCheckDate != null)
                    hashCode = hashCode * 59 + this.LastBackgroundCheckDate.GetHashCode();
                // This uses the list object's hash code, not a hash of its elements.
                if (this.LicenseModifiers != null)
                    hashCode = hashCode * 59 + this.LicenseModifiers.GetHashCode();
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
            // No limits are checked on the dates or the list here.
            yield break;
        }
    }

}
