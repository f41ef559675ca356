using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStudentDisciplineIncidentBehaviorAssociation describes attributes which relate a student discipline incident to a student behavior.
    /// </summary>
    [DataContract]
    public class WiStudentDisciplineIncidentBehaviorAssociationExtension : IEquatable<WiStudentDisciplineIncidentBehaviorAssociationExtension>, IValidatableObject
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentDisciplineIncidentBehaviorAssociationExtension" /> class.
        /// </summary>
        /// <param name="seriousBodilyInjury">Did the behavior involve serious bodily injury to any person..</param>
        public WiStudentDisciplineIncidentBehaviorAssociationExtension(bool? seriousBodilyInjury = default(bool?))
        {
                    // Unset, true and false are three separate states; unset is left out of the
                    // JSON.
                    SeriousBodilyInjury = seriousBodilyInjury;
        }
        
        /// <summary>
        /// Did the behavior involve serious bodily injury to any person.
        /// </summary>
        /// <value>Did the behavior involve serious bodily injury to any person.</value>
        [DataMember(Name="seriousBodilyInjury", EmitDefaultValue=false)]
        public bool? SeriousBodilyInjury { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // An unset value prints as an empty value after the label.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStudentDisciplineIncidentBehaviorAssociationExtension {\n");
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
            // False is written to the JSON, while an unset value is left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type or null compares unequal.
            return this.Equals(input as WiStudentDisciplineIncidentBehaviorAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentDisciplineIncidentBehaviorAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentDisciplineIncidentBehaviorAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentDisciplineIncidentBehaviorAssociationExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Unset is equal only to unset, never to false.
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
            // An unset value keeps the seed 41, so it hashes differently from false.
            var hashCode = 41;
                if (this.SeriousBodilyInjury != null)
                    hashCode = hashCode * 59 + this.SeriousBodilyInjury.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // There are no rules for this type, so validation always returns no results.
            yield break;
        }
    }

}
