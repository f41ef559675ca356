using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding a single optional Ne extension for a section. A null value is omitted from
    /// JSON and equals another null.
    /// </summary>
    [DataContract]
    public class SectionExtensions : IEquatable<SectionExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Default null gives an empty wrapper. The reference is stored as given.
        /// </summary>
        public SectionExtensions(NeSectionExtension Ne = null)
        {
            this.Ne = Ne;
        }
         
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeSectionExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The nested ToString output follows the label; null prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class SectionExtensions {\n");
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
            // The key is "Ne", from the DataMember name. A null value is dropped, giving an empty
            // JSON object.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument or one of another type turns into null after the cast and is
            // unequal.
            return this.Equals(input as SectionExtensions);
        }

        /// <summary>
        /// Returns true if SectionExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of SectionExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SectionExtensions input)
        {
            // A null argument is never equal; two wrappers with null Ne are.
            if (input == null)
                return false;

            // A reference check runs first, then the nested Equals, so comparison depth follows
            // the nested type.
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
            // The multiply-add may overflow; unchecked lets it wrap.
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
             // No rules here, and Ne is not validated through this wrapper.
             yield break;
        }
    }
}
