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
    public partial class SchoolExtensions :  IEquatable<SchoolExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="SchoolExtensions" /> class.
        /// </summary>
        /// <param name="edfixcrdc">edfixcrdc.</param>
        public SchoolExtensions(EdfixcrdcSchoolExtension edfixcrdc = default(EdfixcrdcSchoolExtension))
        {
            // The extension is optional, and null means there is no extension data.
            Edfixcrdc = edfixcrdc;
        }
        
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcSchoolExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SchoolExtensions {\n");
            // The nested object is rendered through its own ToString.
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
            // When the extension is null, the JSON carries no edfixcrdc key at all.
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
            return this.Equals(input as SchoolExtensions);
        }

        /// <summary>
        /// Returns true if SchoolExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of SchoolExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SchoolExtensions input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // The values are equal when both extensions are null or when their own Equals matches.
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
            // The hash wraps on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null extension leaves the hash at 41.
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
            // Nothing is checked, and the nested object is not validated from here.
            yield break;
        }
    }

}
