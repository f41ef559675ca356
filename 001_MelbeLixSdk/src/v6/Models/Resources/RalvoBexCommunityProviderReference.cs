using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.IO;
using MelbeLix.Sdk.Client;
    
namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexCommunityProviderReference
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderReference :  IEquatable<RalvoBexCommunityProviderReference>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderReference() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderReference" /> class.
        /// </summary>
        /// <param name="communityProviderId">CommunityProviderId (required).</param>
        /// <param name="link">Link.</param>
        public RalvoBexCommunityProviderReference(int? communityProviderId = default, Link link = default)
        {
            // to ensure "communityProviderId" is required (not null)
            if (communityProviderId == null)
            {
                // Only communityProviderId is required. The check runs before any assignment, so a
                // null id leaves no partly built object. Json.NET uses the protected parameterless
                // constructor, which bypasses this check.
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
            // A null id or Link appends nothing after its label.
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
            // Json.NET uses the DataMember names, and EmitDefaultValue=false drops a null Link or
            // id from the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // A null or unrelated object becomes null through the as cast and compares unequal.
            return this.Equals(obj as RalvoBexCommunityProviderReference);
        }

        /// <summary>
        /// Returns true if RalvoBexCommunityProviderReference instances are equal
        /// </summary>
        /// <param name="other">Instance of RalvoBexCommunityProviderReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexCommunityProviderReference other)
        {
            if (other == null)
                return false;

            // The id matches when both are null or the values are equal. Link is compared through
            // its own Equals.
            return 
                (
                    this.CommunityProviderId == other.CommunityProviderId ||
                    this.CommunityProviderId != null &&
                    this.CommunityProviderId.Equals(other.CommunityProviderId)
                ) && 
                (
                    this.Link == other.Link ||
                    this.Link != null &&
                    this.Link.Equals(other.Link)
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
                // Int32's hash is its value. An id of 7 with a null Link therefore gives 41 * 59 +
                // 7 = 2426. Both properties are settable, so changing one while the instance is
                // held in a hash-based collection strands it under the old hash.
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
            // This type declares no field constraints, so validation always yields an empty
            // sequence.
            yield break;
        }
    }

}
