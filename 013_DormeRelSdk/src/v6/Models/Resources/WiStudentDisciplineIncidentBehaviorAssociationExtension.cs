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
    /// WiStudentDisciplineIncidentBehaviorAssociationExtension
    /// </summary>
    [DataContract]
    public class WiStudentDisciplineIncidentBehaviorAssociationExtension : IEquatable<WiStudentDisciplineIncidentBehaviorAssociationExtension>, IValidatableObject {



        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentDisciplineIncidentBehaviorAssociationExtension" /> class.
        /// </summary>
        /// <param name="seriousBodilyInjury">An indicator that a serious bodily injury occurred to the student because of the behavior..</param>
        public WiStudentDisciplineIncidentBehaviorAssociationExtension(Nullable<bool> seriousBodilyInjury = default) {
            // The flag is nullable so that "not reported" (null) stays distinct from false.
            // Leaving the argument out keeps it null.
            this.SeriousBodilyInjury = seriousBodilyInjury;
        }

        /// <summary>
        /// An indicator that a serious bodily injury occurred to the student because of the behavior.
        /// </summary>
        /// <value>An indicator that a serious bodily injury occurred to the student because of the behavior.</value>
        [DataMember(Name = "seriousBodilyInjury", EmitDefaultValue = false)]
        public Nullable<bool> SeriousBodilyInjury { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class WiStudentDisciplineIncidentBehaviorAssociationExtension {\n");
            // Null prints as an empty value, while true and false print as True and False.
            sb.Append("  SeriousBodilyInjury: ").Append(SeriousBodilyInjury).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Null is left out of the JSON. False is still written, because EmitDefaultValue
            // compares against the nullable's default, which is null rather than false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as WiStudentDisciplineIncidentBehaviorAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentDisciplineIncidentBehaviorAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentDisciplineIncidentBehaviorAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentDisciplineIncidentBehaviorAssociationExtension input) {
            if (input == null)
                return false;

            // The lifted == already treats two nulls as equal and a null against a value as
            // unequal. So null, true and false are three distinct states here.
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // A null flag leaves the hash at 41. Since bool hashes to 1 or 0, true gives 2420
                // and false gives 2419.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // This type has no field rules, so validation always yields no results.
            yield break;
        }
    }
}
