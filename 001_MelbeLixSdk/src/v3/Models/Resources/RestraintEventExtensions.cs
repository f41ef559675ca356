using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding a single optional Edfixcrdc extension for a restraint event. A null value is
    /// omitted from JSON and counts as equal to another null.
    /// </summary>
    [DataContract]
    public class RestraintEventExtensions : IEquatable<RestraintEventExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Default null gives an empty wrapper. The passed reference is stored as is, so the
        /// wrapper and the caller share the same object.
        /// </summary>
        public RestraintEventExtensions(EdfixcrdcRestraintEventExtension Edfixcrdc = null)
        {
            this.Edfixcrdc = Edfixcrdc;
        }
         
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [DataMember(Name="Edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcRestraintEventExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested object's ToString output is inserted after the label; null prints as an
            // empty value.
            var sb = new StringBuilder();
            sb.Append("class RestraintEventExtensions {\n");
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
            // The key is "Edfixcrdc", from the DataMember name. A null extension is omitted, so an
            // empty wrapper serializes to an empty JSON object.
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
            return this.Equals(input as RestraintEventExtensions);
        }

        /// <summary>
        /// Returns true if RestraintEventExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of RestraintEventExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RestraintEventExtensions input)
        {
            // A null argument is never equal. Two wrappers with null Edfixcrdc are equal.
            if (input == null)
                return false;

            // Equality is delegated to the nested type's Equals after a reference check, so it is
            // only as deep as that method.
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
            // Overflow from the multiply-add wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // An empty wrapper hashes to 41. With Edfixcrdc hashing to h the result is 2419 +
                // h.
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
             // No rules at this level, and the nested extension is not validated from here.
             yield break;
        }
    }
}
