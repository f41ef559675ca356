namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Optional extension for a student's discipline-incident association. It holds one tri-state
    /// flag, where null means not stated.
    /// </summary>
    [DataContract]
    public class WiStudentDisciplineIncidentAssociationExtension : IEquatable<WiStudentDisciplineIncidentAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentDisciplineIncidentAssociationExtension" /> class.
        /// </summary>
        /// <param name="seriousBodilyInjury">seriousBodilyInjury.</param>
        public WiStudentDisciplineIncidentAssociationExtension(bool? seriousBodilyInjury = default(bool?))
        {
            // A null value is left out of the JSON. Since EmitDefaultValue looks at the default of
            // bool?, which is null, false is still written.
            this.SeriousBodilyInjury = seriousBodilyInjury;
        }
        
        /// <summary>
        /// Gets or Sets SeriousBodilyInjury
        /// </summary>
        [DataMember(Name="seriousBodilyInjury", EmitDefaultValue=false)]
        public bool? SeriousBodilyInjury { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentDisciplineIncidentAssociationExtension {\n");
            // A null flag prints as an empty value after the label. True and false print as "True"
            // and "False".
            sb.Append("  SeriousBodilyInjury: ").Append(SeriousBodilyInjury).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type, or null, becomes null through the cast and so compares unequal.
            return this.Equals(input as WiStudentDisciplineIncidentAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentDisciplineIncidentAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentDisciplineIncidentAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentDisciplineIncidentAssociationExtension input)
        {
            if (input == null)
                return false;

            // Two nulls are equal, null and false are not, and true matches only true.
            return 
                (
                    this.SeriousBodilyInjury == input.SeriousBodilyInjury ||
                    (this.SeriousBodilyInjury != null &&
                    this.SeriousBodilyInjury.Equals(input.SeriousBodilyInjury))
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
                // When the flag is null the hash stays 41. When it has a value, the hash is 41 *
                // 59 plus the bool's own hash.
                int hashCode = 41;
                if (this.SeriousBodilyInjury != null)
                    hashCode = hashCode * 59 + this.SeriousBodilyInjury.GetHashCode();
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
            // This model has no rules, so validation always yields an empty sequence.
            yield break;
        }
    }

}
