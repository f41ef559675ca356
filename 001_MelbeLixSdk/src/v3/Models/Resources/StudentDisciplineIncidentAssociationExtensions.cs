using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding a single optional Ne extension for a student discipline incident
    /// association. A null value is omitted from JSON and equals another null.
    /// </summary>
    [DataContract]
    public class StudentDisciplineIncidentAssociationExtensions : IEquatable<StudentDisciplineIncidentAssociationExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Default null gives an empty wrapper. The passed reference is stored without copying.
        /// </summary>
        public StudentDisciplineIncidentAssociationExtensions(NeStudentDisciplineIncidentAssociationExtension Ne = null)
        {
            this.Ne = Ne;
        }
         
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeStudentDisciplineIncidentAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested ToString output follows the label; a null value prints as empty.
            var sb = new StringBuilder();
            sb.Append("class StudentDisciplineIncidentAssociationExtensions {\n");
            sb.Append("  Ne: ").Append(Ne).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The key is "Ne", from the DataMember name. A null value is dropped, so an empty
            // wrapper gives an empty JSON object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type becomes null after the cast and compares
            // unequal.
            return this.Equals(input as StudentDisciplineIncidentAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentDisciplineIncidentAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentDisciplineIncidentAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentDisciplineIncidentAssociationExtensions input)
        {
            // A null argument is never equal; two wrappers with null Ne are equal.
            if (input == null)
                return false;

            // A reference check runs first, then the nested Equals, so equality is only as deep as
            // the nested type makes it.
            return 
                (
                    this.Ne == input.Ne ||
                    (this.Ne != null &&
                    this.Ne.Equals(input.Ne))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow in the multiply-add wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // An empty wrapper hashes to 41; with Ne hashing to h the result is 41 * 59 + h =
                // 2419 + h.
                int hashCode = 41;
                if (this.Ne != null)
                    hashCode = hashCode * 59 + this.Ne.GetHashCode();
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
             // No rules here, and the nested value is not validated from this wrapper.
             yield break;
        }
    }
}
