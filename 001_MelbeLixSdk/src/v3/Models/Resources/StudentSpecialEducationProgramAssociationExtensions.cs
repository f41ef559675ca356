using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding the optional special-education extension under the key "Ne". A null value is
    /// omitted from JSON and equals another null.
    /// </summary>
    [DataContract]
    public class StudentSpecialEducationProgramAssociationExtensions : IEquatable<StudentSpecialEducationProgramAssociationExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Default null gives an empty wrapper. The reference is stored as given, not copied.
        /// </summary>
        public StudentSpecialEducationProgramAssociationExtensions(NeStudentSpecialEducationProgramAssociationExtension Ne = null)
        {
            this.Ne = Ne;
        }
         
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeStudentSpecialEducationProgramAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested ToString output, with its own class header and field lines, is inserted
            // after the label; null prints as empty.
            var sb = new StringBuilder();
            sb.Append("class StudentSpecialEducationProgramAssociationExtensions {\n");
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
            // The key is "Ne". The nested extension brings its own camelCase keys and date
            // converter, and null members are dropped at both levels.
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
            return this.Equals(input as StudentSpecialEducationProgramAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentSpecialEducationProgramAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentSpecialEducationProgramAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentSpecialEducationProgramAssociationExtensions input)
        {
            // A null argument is never equal; two empty wrappers are equal.
            if (input == null)
                return false;

            // The nested Equals compares all four extension fields, so two wrappers are equal only
            // when every field matches.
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
            // Overflow from the multiply-add wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // An empty wrapper hashes to 41; with Ne hashing to h the result is 2419 + h.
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
             // The nested descriptor length checks are not run from here; Ne must be validated on
             // its own.
             yield break;
        }
    }
}
