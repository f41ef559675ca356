using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.EnrollmentComposites
{ 
    /// <summary>
    /// A relation name with its target reference, as returned in responses. Both parts are optional
    /// strings, and null ones are left out of JSON.
    /// </summary>
    [DataContract]
    public class Link : IEquatable<Link>, IValidatableObject
    { 
        /// <summary>
        /// Both arguments default to null. The strings are stored as given, with no format or URI
        /// checks.
        /// </summary>
        public Link(string Rel = null, string Href = null)
        {
            this.Rel = Rel;
            this.Href = Href;
        }
        
        /// <summary>
        /// Gets or Sets Rel
        /// </summary>
        [DataMember(Name="rel", EmitDefaultValue=false)]
        public string Rel { get; set; }

        /// <summary>
        /// Gets or Sets Href
        /// </summary>
        [DataMember(Name="href", EmitDefaultValue=false)]
        public string Href { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null Rel or Href prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class Link {\n");
            sb.Append("  Rel: ").Append(Rel).Append("\n");
            sb.Append("  Href: ").Append(Href).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The keys are lowercase "rel" and "href", from the DataMember names, and null values
            // are omitted.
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
            return this.Equals(input as Link);
        }

        /// <summary>
        /// Returns true if Link instances are equal
        /// </summary>
        /// <param name="input">Instance of Link to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Link input)
        {
            // A null argument is never equal; two links with both fields null are equal.
            if (input == null)
                return false;

            // Both strings are compared ordinally and case-sensitively, so hrefs differing only in
            // letter case are unequal.
            return 
                (
                    this.Rel == input.Rel ||
                    (this.Rel != null &&
                    this.Rel.Equals(input.Rel))
                ) && 
                (
                    this.Href == input.Href ||
                    (this.Href != null &&
                    this.Href.Equals(input.Href))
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
                // With both fields null the hash is 41. With only Rel hashing to r it is 2419 + r;
                // with both set it is (2419 + r) * 59 + h.
                int hashCode = 41;
                // A null field adds no step, so a link with only Rel set and one with only Href
                // set, where both hash to the same value, get the same hash. Equals still tells
                // them apart.
                if (this.Rel != null)
                    hashCode = hashCode * 59 + this.Rel.GetHashCode();
                if (this.Href != null)
                    hashCode = hashCode * 59 + this.Href.GetHashCode();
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
             // No rules; empty or malformed strings pass.
             yield break;
        }
    }
}
