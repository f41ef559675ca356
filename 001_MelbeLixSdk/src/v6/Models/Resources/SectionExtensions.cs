using System;
using System.Text;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;



namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// SectionExtensions
    /// </summary>
    [DataContract]
        public class SectionExtensions : IEquatable<SectionExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionExtensions" /> class.
        /// </summary>
        /// <param name="ne">ne.</param>
        public SectionExtensions(NeSectionExtension ne = default(NeSectionExtension))
        {
            // Optional. A null value is left out of the JSON.
            this.Ne = ne;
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
            // A null member is rendered as an empty value.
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
        public virtual string ToJson()
        {
            // The JSON key is the DataMember name "Ne".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type compares unequal.
            return this.Equals(input as SectionExtensions);
        }

        /// <summary>
        /// Returns true if SectionExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of SectionExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SectionExtensions input)
        {
            // Null input always returns false.
            if (input == null)
                return false;

            // Delegates to the nested type's Equals. Both null counts as equal.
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
            // Overflow wraps silently.
            unchecked // Overflow is fine, just wrap
            {
                // With a null member, the hash is 41.
                var hashCode = 41;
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
            // Always valid. The nested object is not validated from here.
            yield break;
        }
    }
}
