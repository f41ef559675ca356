using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Wrapper holding one optional Wi extension value for a grade record. It has no required
    /// members and no validation rules.
    /// </summary>
    [DataContract]
    public class GradeExtensions :  IEquatable<GradeExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GradeExtensions" /> class.
        /// </summary>
        /// <param name="wi">.</param>
        public GradeExtensions(WiGradeExtension wi = default(WiGradeExtension))
        {
            // Null is accepted, and a null Wi is left out of serialized output.
            this.Wi = wi;
        }
        
        /// <summary>
        /// Gets or Sets Wi
        /// </summary>
        [DataMember(Name="Wi", EmitDefaultValue=false)]
        public WiGradeExtension Wi { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class GradeExtensions {\n");
            sb.Append("  Wi: ").Append(Wi).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented JSON; the member keeps the capitalised name "Wi".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as GradeExtensions);
        }

        /// <summary>
        /// Returns true if GradeExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of GradeExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(GradeExtensions input)
        {
            if (input == null)
                return false;

            // Two null Wi values compare equal; otherwise equality rests on Wi's own Equals.
            return 
                (
                    this.Wi == input.Wi ||
                    (this.Wi != null &&
                    this.Wi.Equals(input.Wi))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // With Wi null the code is 41. Otherwise it is 41 * 59 + Wi's hash, wrapping on
                // overflow.
                int hashCode = 41;
                if (this.Wi != null)
                    hashCode = hashCode * 59 + this.Wi.GetHashCode();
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
            // Nothing is checked, so every instance is valid, including one with Wi null.
            yield break;
        }
    }
}
