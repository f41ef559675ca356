using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding a single optional Edfixcrdc extension for a school. A null value is omitted
    /// from JSON and equals another null.
    /// </summary>
    [DataContract]
    public class SchoolExtensions : IEquatable<SchoolExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Default null gives an empty wrapper. The passed reference is stored, not copied.
        /// </summary>
        public SchoolExtensions(EdfixcrdcSchoolExtension Edfixcrdc = null)
        {
            this.Edfixcrdc = Edfixcrdc;
        }
         
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [DataMember(Name="Edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcSchoolExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested object's ToString output follows the label; null prints as an empty
            // value.
            var sb = new StringBuilder();
            sb.Append("class SchoolExtensions {\n");
            sb.Append("  Edfixcrdc: ").Append(Edfixcrdc).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The key is "Edfixcrdc", from the DataMember name. A null value is left out, giving
            // an empty JSON object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Arguments of any other type, and null, become null after the cast and compare
            // unequal.
            return this.Equals(input as SchoolExtensions);
        }

        /// <summary>
        /// Returns true if SchoolExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of SchoolExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SchoolExtensions input)
        {
            // A null argument is never equal, while two empty wrappers are.
            if (input == null)
                return false;

            // A reference check runs first, then the nested type's Equals, so equality is only as
            // deep as that method.
            return 
                (
                    this.Edfixcrdc == input.Edfixcrdc ||
                    (this.Edfixcrdc != null &&
                    this.Edfixcrdc.Equals(input.Edfixcrdc))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-add may overflow; unchecked makes it wrap rather than throw.
            unchecked // Overflow is fine, just wrap
            {
                // An empty wrapper hashes to 41. With a value hashing to h the result is 41 * 59 +
                // h = 2419 + h.
                int hashCode = 41;
                if (this.Edfixcrdc != null)
                    hashCode = hashCode * 59 + this.Edfixcrdc.GetHashCode();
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
             // No rules here, and the nested value is not validated through this wrapper.
             yield break;
        }
    }
}
