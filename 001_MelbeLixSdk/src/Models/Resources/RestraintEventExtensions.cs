using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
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
            // The single member is optional, and null is allowed.
            this.Edfixcrdc = edfixcrdc;
        }

        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [DataMember(Name="edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcRestraintEventExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RestraintEventExtensions {\n");
            // The nested member's own ToString output is inlined here, or nothing when it is null.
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
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object of another type is treated as unequal.
            return this.Equals(input as RestraintEventExtensions);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RestraintEventExtensions input)
        {
            if (input == null)
            {
                return false;
            }
            // Two instances are equal when both members are null or the nested member's Equals
            // holds.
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
            unchecked // Overflow is fine, just wrap
            {
                // An instance with a null member always hashes to 41.
                int hash = 41;
                if (this.Edfixcrdc != null)
                    hash = hash * 59 + this.Edfixcrdc.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Reports nothing, and the nested member is not validated from here; it must be
            // validated on its own.
            yield break;
        }
    }
}
