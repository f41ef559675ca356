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
    public partial class TrackedChangesEdfixcrdcClassGroupDelete :  IEquatable<TrackedChangesEdfixcrdcClassGroupDelete>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackedChangesEdfixcrdcClassGroupDelete" /> class.
        /// </summary>
        /// <param name="id">A unique identifier for the Tracked Changes instance, which corresponds to the &#39;id&#39; property for the Resource which has been changed..</param>
        /// <param name="changeVersion">The change version..</param>
        /// <param name="keyValues">keyValues.</param>
        public TrackedChangesEdfixcrdcClassGroupDelete(string id = default(string), decimal? changeVersion = default(decimal?), TrackedChangesEdfixcrdcClassGroupKey keyValues = default(TrackedChangesEdfixcrdcClassGroupKey))
        {
            // Any field may be null. A null ChangeVersion is left out of the JSON, not sent as
            // zero.
            Id = id;
            ChangeVersion = changeVersion;
            KeyValues = keyValues;
        }
        
        /// <summary>
        /// A unique identifier for the Tracked Changes instance, which corresponds to the &#39;id&#39; property for the Resource which has been changed.
        /// </summary>
        /// <value>A unique identifier for the Tracked Changes instance, which corresponds to the &#39;id&#39; property for the Resource which has been changed.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The change version.
        /// </summary>
        /// <value>The change version.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="changeVersion", EmitDefaultValue=false)]
        public decimal? ChangeVersion { get; set; }

        /// <summary>
        /// Gets or Sets KeyValues
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="keyValues", EmitDefaultValue=false)]
        public TrackedChangesEdfixcrdcClassGroupKey KeyValues { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TrackedChangesEdfixcrdcClassGroupDelete {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // A decimal prints through its default ToString, which follows the current culture's
            // decimal separator.
            sb.Append("  ChangeVersion: ").Append(ChangeVersion).Append("\n");
            sb.Append("  KeyValues: ").Append(KeyValues).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The nested key object is written inline, and any null member is left out.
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
            return this.Equals(input as TrackedChangesEdfixcrdcClassGroupDelete);
        }

        /// <summary>
        /// Returns true if TrackedChangesEdfixcrdcClassGroupDelete instances are equal
        /// </summary>
        /// <param name="input">Instance of TrackedChangesEdfixcrdcClassGroupDelete to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TrackedChangesEdfixcrdcClassGroupDelete input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // Id is compared ordinally and case-sensitively. ChangeVersion is compared by numeric
            // value, so 1.0 and 1.00 count as equal.
            return 
                (                 
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) &&
                (                 
                    this.ChangeVersion == input.ChangeVersion ||
                    (this.ChangeVersion != null &&
                    this.ChangeVersion.Equals(input.ChangeVersion))
                ) &&
                (                 
                    this.KeyValues == input.KeyValues ||
                    (this.KeyValues != null &&
                    this.KeyValues.Equals(input.KeyValues))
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
                // When all fields are null the hash is 41. With Id set to a string whose hash is
                // h, and the rest null, the result is 2419+h.
                var hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // Decimal values that are numerically equal give the same hash, which keeps the
                // hash consistent with Equals across different scales.
                if (this.ChangeVersion != null)
                    hashCode = hashCode * 59 + this.ChangeVersion.GetHashCode();
                if (this.KeyValues != null)
                    hashCode = hashCode * 59 + this.KeyValues.GetHashCode();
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
            // Nothing is checked here, and the key object is not validated from this type.
            yield break;
        }
    }

}
