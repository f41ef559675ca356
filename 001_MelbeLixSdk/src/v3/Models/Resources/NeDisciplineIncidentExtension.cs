using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the DisciplineIncident ODS/API extension resource.  The Valvitec Education Entension for DisciplineIncident provides data elements to indicate whether a homicide has occurred or a shooting at school or school related activities as required for the Missouri Safe In School Act.  These are indicator only as the shooting and homicide are also extensions of discipline implemented in Valvitec.
    /// </summary>
    [DataContract]
    public class NeDisciplineIncidentExtension :  IEquatable<NeDisciplineIncidentExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeDisciplineIncidentExtension" /> class.
        /// </summary>
        /// <param name="HomicideIndicator">Indicator if the incident was a homicide..</param>
        /// <param name="ShootingIndicator">Indicator if the incident was a shooting..</param>
        public NeDisciplineIncidentExtension(bool? HomicideIndicator = default(bool?), bool? ShootingIndicator = default(bool?))
        {
            // Both indicators are optional and stored as given. Null means not reported, which
            // differs from false.
            this.HomicideIndicator = HomicideIndicator;
            this.ShootingIndicator = ShootingIndicator;
        }
        


        /// <summary>
        /// Indicator if the incident was a homicide.
        /// </summary>
        /// <value>Indicator if the incident was a homicide.</value>
        [DataMember(Name="homicideIndicator", EmitDefaultValue = false)]
        public bool? HomicideIndicator { get; set; }

        /// <summary>
        /// Indicator if the incident was a shooting.
        /// </summary>
        /// <value>Indicator if the incident was a shooting.</value>
        [DataMember(Name="shootingIndicator", EmitDefaultValue = false)]
        public bool? ShootingIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null indicator prints as an empty value, and a set one prints as True or False.
            var sb = new StringBuilder();
            sb.Append("class NeDisciplineIncidentExtension {\n");
            sb.Append("  HomicideIndicator: ").Append(HomicideIndicator).Append("\n");
            sb.Append("  ShootingIndicator: ").Append(ShootingIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A null indicator is left out of the JSON because EmitDefaultValue is false. False is
            // still emitted, since null is the default for bool?.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type or null becomes null here, so the typed Equals returns false.
            return this.Equals(input as NeDisciplineIncidentExtension);
        }

        /// <summary>
        /// Returns true if NeDisciplineIncidentExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeDisciplineIncidentExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeDisciplineIncidentExtension input)
        {
            // Comparing with null is always false.
            if (input == null)
                return false;

            // Two instances are equal only when both indicators match. Null equals only null.
            return 
                (
                    this.HomicideIndicator == input.HomicideIndicator ||
                    (this.HomicideIndicator != null &&
                    this.HomicideIndicator.Equals(input.HomicideIndicator))
                ) && 
                (
                    this.ShootingIndicator == input.ShootingIndicator ||
                    (this.ShootingIndicator != null &&
                    this.ShootingIndicator.Equals(input.ShootingIndicator))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash arithmetic may overflow. Unchecked lets it wrap silently.
            unchecked // Overflow is fine, just wrap
            {
                // Unset indicators add nothing to the seed of 41. If only HomicideIndicator is
                // false, the hash is 41 * 59 + 0 = 2419.
                int hashCode = 41;
                if (this.HomicideIndicator != null)
                    hashCode = hashCode * 59 + this.HomicideIndicator.GetHashCode();
                if (this.ShootingIndicator != null)
                    hashCode = hashCode * 59 + this.ShootingIndicator.GetHashCode();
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
            // This type has no field checks, so validation always yields an empty sequence.
            yield break;
        }
    }

}
