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
    public partial class TrackedChangesEdfixcrdcClassGroupKey :  IEquatable<TrackedChangesEdfixcrdcClassGroupKey>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackedChangesEdfixcrdcClassGroupKey" /> class.
        /// </summary>
        /// <param name="classGroupName">classGroupName.</param>
        /// <param name="specialNeedsProvidedIndicator">specialNeedsProvidedIndicator.</param>
        /// <param name="communityProviderId">communityProviderId.</param>
        /// <param name="communityProviderLocationId">communityProviderLocationId.</param>
        public TrackedChangesEdfixcrdcClassGroupKey(string classGroupName = default(string), bool? specialNeedsProvidedIndicator = default(bool?), long? communityProviderId = default(long?), int? communityProviderLocationId = default(int?))
        {
            // The constructor checks nothing. An empty ClassGroupName is stored as given and
            // rejected only by Validate.
            ClassGroupName = classGroupName;
            SpecialNeedsProvidedIndicator = specialNeedsProvidedIndicator;
            CommunityProviderId = communityProviderId;
            CommunityProviderLocationId = communityProviderLocationId;
        }
        
        /// <summary>
        /// Gets or Sets ClassGroupName
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="classGroupName", EmitDefaultValue=false)]
        public string ClassGroupName { get; set; }

        /// <summary>
        /// Gets or Sets SpecialNeedsProvidedIndicator
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="specialNeedsProvidedIndicator", EmitDefaultValue=false)]
        public bool? SpecialNeedsProvidedIndicator { get; set; }

        /// <summary>
        /// Gets or Sets CommunityProviderId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="communityProviderId", EmitDefaultValue=false)]
        public long? CommunityProviderId { get; set; }

        /// <summary>
        /// Gets or Sets CommunityProviderLocationId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="communityProviderLocationId", EmitDefaultValue=false)]
        public int? CommunityProviderLocationId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TrackedChangesEdfixcrdcClassGroupKey {\n");
            sb.Append("  ClassGroupName: ").Append(ClassGroupName).Append("\n");
            // A bool? prints as True or False, or as nothing when it is null.
            sb.Append("  SpecialNeedsProvidedIndicator: ").Append(SpecialNeedsProvidedIndicator).Append("\n");
            sb.Append("  CommunityProviderId: ").Append(CommunityProviderId).Append("\n");
            sb.Append("  CommunityProviderLocationId: ").Append(CommunityProviderLocationId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are left out, so a missing indicator and a null indicator produce the
            // same JSON.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type, or null, gives false.
            return this.Equals(input as TrackedChangesEdfixcrdcClassGroupKey);
        }

        /// <summary>
        /// Returns true if TrackedChangesEdfixcrdcClassGroupKey instances are equal
        /// </summary>
        /// <param name="input">Instance of TrackedChangesEdfixcrdcClassGroupKey to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TrackedChangesEdfixcrdcClassGroupKey input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // All four members must match, and null equals only null. A false indicator and a null
            // indicator are not equal.
            return 
                (                 
                    this.ClassGroupName == input.ClassGroupName ||
                    (this.ClassGroupName != null &&
                    this.ClassGroupName.Equals(input.ClassGroupName))
                ) &&
                (                 
                    this.SpecialNeedsProvidedIndicator == input.SpecialNeedsProvidedIndicator ||
                    (this.SpecialNeedsProvidedIndicator != null &&
                    this.SpecialNeedsProvidedIndicator.Equals(input.SpecialNeedsProvidedIndicator))
                ) &&
                (                 
                    this.CommunityProviderId == input.CommunityProviderId ||
                    (this.CommunityProviderId != null &&
                    this.CommunityProviderId.Equals(input.CommunityProviderId))
                ) &&
                (                 
                    this.CommunityProviderLocationId == input.CommunityProviderLocationId ||
                    (this.CommunityProviderLocationId != null &&
                    this.CommunityProviderLocationId.Equals(input.CommunityProviderLocationId))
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
                // When every member is null the hash is 41. Null members add nothing, which
                // matches Equals.
                var hashCode = 41;
                if (this.ClassGroupName != null)
                    hashCode = hashCode * 59 + this.ClassGroupName.GetHashCode();
                if (this.SpecialNeedsProvidedIndicator != null)
                    hashCode = hashCode * 59 + this.SpecialNeedsProvidedIndicator.GetHashCode();
                // The long is folded to an int hash before mixing, so very different ids can still
                // share a hash.
                if (this.CommunityProviderId != null)
                    hashCode = hashCode * 59 + this.CommunityProviderId.GetHashCode();
                if (this.CommunityProviderLocationId != null)
                    hashCode = hashCode * 59 + this.CommunityProviderLocationId.GetHashCode();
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
            // ClassGroupName (string) maxLength
            if(this.ClassGroupName != null && this.ClassGroupName.Length > 75)
            {
                // This is reported only when the length is above 75, so exactly 75 characters
                // passes. A null value is never reported.
                yield return new ValidationResult("Invalid value for ClassGroupName, length must be less than 75.", new [] { "ClassGroupName" });
            }


            // ClassGroupName (string) minLength
            if(this.ClassGroupName != null && this.ClassGroupName.Length < 1)
            {
                // Only an empty string fails this check, since that is the only length below 1. A
                // single character passes, and null is skipped, so this is not a required-field
                // check.
                yield return new ValidationResult("Invalid value for ClassGroupName, length must be greater than 1.", new [] { "ClassGroupName" });
            }


            // The indicator and the two ids have no checks, so zero, negative values and null all
            // pass.
            yield break;
        }
    }

}
