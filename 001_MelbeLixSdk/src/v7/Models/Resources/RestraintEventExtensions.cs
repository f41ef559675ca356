using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v7.Models.Resources
{ 
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class RestraintEventExtensions :  IEquatable<RestraintEventExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="RestraintEventExtensions" /> class.
        /// </summary>
        /// <param name="edfixcrdc">edfixcrdc.</param>
        public RestraintEventExtensions(EdfixcrdcRestraintEventExtension edfixcrdc = default(EdfixcrdcRestraintEventExtension))
        {
            // The extension is optional and may be left null.
            Edfixcrdc = edfixcrdc;
        }
        
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcRestraintEventExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RestraintEventExtensions {\n");
            // The nested object prints through its own ToString, and a null value prints as
            // nothing after the label.
            sb.Append("  Edfixcrdc: ").Append(Edfixcrdc).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null extension is left out of the JSON rather than written as null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object of a different type compares as not equal.
            return this.Equals(input as RestraintEventExtensions);
        }

        /// <summary>
        /// Returns true if RestraintEventExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of RestraintEventExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RestraintEventExtensions input)
        {
            // A null argument is never equal, even when this instance's extension is null.
            if (input == null)
                return false;

            // Two instances are equal when both extensions are null or when the nested Equals says
            // they match.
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
            // The hash wraps on overflow rather than throwing.
            unchecked // Overflow is fine, just wrap
            {
                // When the extension is null, the hash is the constant 41.
                var hashCode = 41;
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here, so this always returns an empty set of results.
            yield break;
        }
    }

}
