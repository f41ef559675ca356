using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Models.Resources
{ 
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class SectionExtensions :  IEquatable<SectionExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="SectionExtensions" /> class.
        /// </summary>
        /// <param name="ne">ne.</param>
        public SectionExtensions(NeSectionExtension ne = default(NeSectionExtension))
        {
            // The extension is optional and may be null.
            Ne = ne;
        }
        
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="ne", EmitDefaultValue=false)]
        public NeSectionExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SectionExtensions {\n");
            // A null extension prints as an empty value after the label.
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
            // The JSON key is the lower-case "ne", and it is left out when the value is null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type, or null, compares as not equal.
            return this.Equals(input as SectionExtensions);
        }

        /// <summary>
        /// Returns true if SectionExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of SectionExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SectionExtensions input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // The values are equal when both are null or when the nested Equals matches.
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
            // The hash wraps on overflow rather than throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null Evdano gives the fixed hash 41.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No checks are made, so the result is always empty.
            yield break;
        }
    }

}
