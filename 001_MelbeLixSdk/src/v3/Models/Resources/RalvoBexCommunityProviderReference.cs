using System;
using System.Linq;
using System.IO;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections;
using System.Collections.Concurrent;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// Points at a community provider by numeric id. The public constructor rejects a null id, but
    /// the public setter and the protected JSON constructor still let an instance hold one.
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderReference : IEquatable<RalvoBexCommunityProviderReference>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderReference() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        /// <param name="CommunityProviderId">A unique alphanumeric code assigned to an education organization. (required).</param>
        /// <param name="Link">Link.</param>
        public RalvoBexCommunityProviderReference(int? CommunityProviderId = null, Link Link = null)
        {
            // to ensure "CommunityProviderId" is required (not null)
            if (CommunityProviderId == null)
            {
                throw new InvalidDataException("CommunityProviderId is a required property for RalvoBexCommunityProviderReference and cannot be null");
            }
            else
            {
                this.CommunityProviderId = CommunityProviderId;
            }
            
            // Link is optional. When null, it is left out of the JSON because EmitDefaultValue is
            // false.
            this.Link = Link;
        }
        
        /// <summary>
        /// A unique alphanumeric code assigned to an education organization.
        /// </summary>
        /// <value>A unique alphanumeric code assigned to an education organization.</value>
        [DataMember(Name="communityProviderId", EmitDefaultValue=false)]
        public int? CommunityProviderId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexCommunityProviderReference {\n");
            sb.Append("  CommunityProviderId: ").Append(CommunityProviderId).Append("\n");
            sb.Append("  Link: ").Append(Link).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as RalvoBexCommunityProviderReference);
        }

        /// <summary>
        /// Returns true if RalvoBexCommunityProviderReference instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexCommunityProviderReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexCommunityProviderReference input)
        {
            if (input == null)
                return false;

            // Both id and Link must match. Link is compared through its own Equals, so two
            // references to the same provider id with different Link values compare unequal.
            return 
                (
                    this.CommunityProviderId == input.CommunityProviderId ||
                    (this.CommunityProviderId != null &&
                    this.CommunityProviderId.Equals(input.CommunityProviderId))
                ) && 
                (
                    this.Link == input.Link ||
                    (this.Link != null &&
                    this.Link.Equals(input.Link))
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
                // For example, with CommunityProviderId 7 and no Link, the result is 41 * 59 + 7 =
                // 2426, since an int hashes to its own value.
                int hashCode = 41;
                if (this.CommunityProviderId != null)
                    hashCode = hashCode * 59 + this.CommunityProviderId.GetHashCode();
                if (this.Link != null)
                    hashCode = hashCode * 59 + this.Link.GetHashCode();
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
            // Nothing is checked, so every instance validates, including one whose id was set to
            // null after construction.
            yield break;
        }
    }
}
