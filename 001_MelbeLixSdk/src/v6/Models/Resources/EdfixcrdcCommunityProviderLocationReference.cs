using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// A school that is located among the people of a place, with which it is associated..
    /// </summary>
	[DataContract]
    public class EdfixcrdcCommunityProviderLocationReference : IEquatable<EdfixcrdcCommunityProviderLocationReference>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcCommunityProviderLocationReference" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected EdfixcrdcCommunityProviderLocationReference() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcCommunityProviderLocationReference" /> class.
        /// </summary>
        /// <param name="communityProviderId">The identifier uniquely assigned to a community provider (required).</param>
        /// <param name="communityProviderLocationId">The identifier uniquely assigned to a community provider location (required).</param>
        /// <param name="link">link.</param>
        public EdfixcrdcCommunityProviderLocationReference(int? communityProviderId = null, int? communityProviderLocationId = null, Link link = null)
        {
            // to ensure "communityProviderId" is required (not null)
            if (communityProviderId == null) {
                // Both identifiers are required and are checked in order, so a call missing both
                // reports only communityProviderId.
                throw new InvalidDataException("communityProviderId is a required property for EdfixcrdcCommunityProviderLocationReference and cannot be null");
            }
            else
            {
                this.CommunityProviderId = communityProviderId;
            }
            // to ensure "communityProviderLocationId" is required (not null)
            if (communityProviderLocationId == null) {
                // Only null is rejected. Zero or negative identifiers are accepted.
                throw new InvalidDataException("communityProviderLocationId is a required property for EdfixcrdcCommunityProviderLocationReference and cannot be null");
            }
            else
            {
                this.CommunityProviderLocationId = communityProviderLocationId;
            }
            // Link is optional and is stored even when null. The JSON then omits it because of
            // EmitDefaultValue=false.
            this.Link = link;
        }

        /// <summary>
        /// The identifier uniquely assigned to a community provider
        /// </summary>
        /// <value>The identifier uniquely assigned to a community provider</value>
        [DataMember(Name="communityProviderId", EmitDefaultValue=false)]
        public int? CommunityProviderId { get; set; }

        /// <summary>
        /// The identifier uniquely assigned to a community provider location
        /// </summary>
        /// <value>The identifier uniquely assigned to a community provider location</value>
        [DataMember(Name="communityProviderLocationId", EmitDefaultValue=false)]
        public int? CommunityProviderLocationId { get; set; }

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
            sb.Append("class EdfixcrdcCommunityProviderLocationReference {\n");
            // Missing values print as an empty label, because a null nullable appends nothing.
            sb.Append("  CommunityProviderId: ").Append(CommunityProviderId).Append("\n");
            sb.Append("  CommunityProviderLocationId: ").Append(CommunityProviderLocationId).Append("\n");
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
            // Null members, such as an absent Link, are left out of the JSON.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcCommunityProviderLocationReference);
        }

        /// <summary>
        /// Returns true if EdfixcrdcCommunityProviderLocationReference instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcCommunityProviderLocationReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcCommunityProviderLocationReference input)
        {
            if (input == null)
                return false;

            // Two references are equal only when both identifiers and the Link match. Two nulls
            // count as a match, so a reference with no Link equals another with no Link and the
            // same identifiers.
            return 
                (
                    this.CommunityProviderId == input.CommunityProviderId ||
                    (this.CommunityProviderId != null &&
                    this.CommunityProviderId.Equals(input.CommunityProviderId))
                ) && 
                (
                    this.CommunityProviderLocationId == input.CommunityProviderLocationId ||
                    (this.CommunityProviderLocationId != null &&
                    this.CommunityProviderLocationId.Equals(input.CommunityProviderLocationId))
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
            // Overflow from the repeated multiply wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Fields are combined in declaration order, starting from 41 and multiplying by 59
                // for each non-null field.
                int hashCode = 41;
                if (this.CommunityProviderId != null)
                    hashCode = hashCode * 59 + this.CommunityProviderId.GetHashCode();
                if (this.CommunityProviderLocationId != null)
                    hashCode = hashCode * 59 + this.CommunityProviderLocationId.GetHashCode();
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
            // Validate always yields no results for this type.
            yield break;
        }
    }
}
