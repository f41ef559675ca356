using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// NeDisciplineIncidentExtension
    /// </summary>
    [DataContract]
    public class NeDisciplineIncidentExtension :  IEquatable<NeDisciplineIncidentExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeDisciplineIncidentExtension" /> class.
        /// </summary>
        /// <param name="homicideIndicator">pre&gt;  Indicator that a student&#x27;s actions resulted in the death of another person.  &lt;/pre&gt;.</param>
        /// <param name="shootingIndicator">&lt;pre&gt; Indicator that the incident involved a student who fired a gun &lt;/pre&gt;.</param>
        public NeDisciplineIncidentExtension(bool? homicideIndicator = default(bool?), bool? shootingIndicator = default(bool?))
        {
            // Both flags are optional and stored as given. Null is kept apart from false so "not
            // reported" survives a round trip.
            this.HomicideIndicator = homicideIndicator;
            this.ShootingIndicator = shootingIndicator;
        }
        
        /// <summary>
        /// pre&gt;  Indicator that a student&#x27;s actions resulted in the death of another person.  &lt;/pre&gt;
        /// </summary>
        /// <value>pre&gt;  Indicator that a student&#x27;s actions resulted in the death of another person.  &lt;/pre&gt;</value>
        [DataMember(Name="homicideIndicator", EmitDefaultValue=false)]
        public bool? HomicideIndicator { get; set; }

        /// <summary>
        /// &lt;pre&gt; Indicator that the incident involved a student who fired a gun &lt;/pre&gt;
        /// </summary>
        /// <value>&lt;pre&gt; Indicator that the incident involved a student who fired a gun &lt;/pre&gt;</value>
        [DataMember(Name="shootingIndicator", EmitDefaultValue=false)]
        public bool? ShootingIndicator { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeDisciplineIncidentExtension {\n");
            // A null flag prints as an empty field; set flags print as "True" or "False".
            sb.Append("  HomicideIndicator: ").Append(HomicideIndicator).Append("\n");
            sb.Append("  ShootingIndicator: ").Append(ShootingIndicator).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null flags are left out of the indented JSON, so an object with neither flag
            // serializes as {}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type or null gives false.
            return this.Equals(input as NeDisciplineIncidentExtension);
        }

        /// <summary>
        /// Returns true if NeDisciplineIncidentExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeDisciplineIncidentExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeDisciplineIncidentExtension input)
        {
            if (input == null)
                return false;

            // Three states per flag: null matches only null, and true or false match only the same
            // value.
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
            // Wraparound is intended; unchecked keeps a checked build from throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, multiplier 59, null flags skipped. With neither flag set, the hash is
                // 41.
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
            // There are no length or range rules for boolean flags, so validation always yields no
            // results.
            yield break;
        }
    }
}
