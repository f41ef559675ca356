using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Models.Resources
{ 
    /// <summary>
    /// Pointer from a licence to its community provider. CommunityProviderId is required only
    /// through the public constructor. The protected constructor used by Json.NET and the public
    /// setter both allow null.
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderReference :  IEquatable<RalvoBexCommunityProviderReference>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        /// <param name="communityProviderId">communityProviderId (required).</param>
        /// <param name="link">link.</param>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderReference() { }
        /// <summary>
        /// Only null is rejected; zero or a negative id is stored as given. Link is optional and
        /// may be null.
        /// </summary>
        public RalvoBexCommunityProviderReference(long? communityProviderId = default(long?), Link link = default(Link))
        {
            // to ensure "communityProviderId" is required (not null)
            if (communityProviderId == null)
            {
                throw new InvalidDataException("communityProviderId is a required property for RalvoBexCommunityProviderReference and cannot be null");
            }
            else
            {
                this.CommunityProviderId = communityProviderId;
            }
            this.Link = link;
        }
        
        /// <summary>
        /// Gets or Sets CommunityProviderId
        /// </summary>
        [DataMember(Name="communityProviderId", EmitDefaultValue=false)]
        public long? CommunityProviderId { get; set; }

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
        public virtual string ToJson()
        {
            // Written under the DataMember names; a null Link is left out.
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

            // Two null ids count as equal. Link is compared by identity first, then by
            // Link.Equals, so its rules decide whether two references match.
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
            // Uses the same seed and factor as the licence. With id 7 and no link: 41 * 59 + 7 =
            // 2426, since a long of 7 hashes to 7.
            unchecked // Overflow is fine, just wrap
            {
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
            // There are no rules here, so the result is always empty, even when
            // CommunityProviderId is null.
            yield break;
        }
    }
}
