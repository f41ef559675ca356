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
    /// RestraintEventExtensions
    /// </summary>
    [DataContract]
        public class RestraintEventExtensions : IEquatable<RestraintEventExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RestraintEventExtensions" /> class.
        /// </summary>
        /// <param name="edfixcrdc">edfixcrdc.</param>
        public RestraintEventExtensions(EdfixcrdcRestraintEventExtension edfixcrdc = default(EdfixcrdcRestraintEventExtension))
        {
            // The member is optional. A null value is left out of the JSON.
            this.Edfixcrdc = edfixcrdc;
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
            // A null member is rendered as an empty value.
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
        public virtual string ToJson()
        {
            // The JSON key is the DataMember name "Edfixcrdc", which does not follow the property
            // name.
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
            return this.Equals(input as RestraintEventExtensions);
        }

        /// <summary>
        /// Returns true if RestraintEventExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of RestraintEventExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RestraintEventExtensions input)
        {
            // Null input always returns false.
            if (input == null)
                return false;

            // Equality rests entirely on the nested type's Equals.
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
            // Overflow wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null member leaves the hash at 41.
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always valid. The nested object is not validated here.
            yield break;
        }
    }
}
