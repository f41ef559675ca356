/*
 * Models a license record exchanged as JSON, checks its required fields at construction, compares
 * instances by value, and reports string length violations. Direct construction goes through the
 * public constructor, which throws on the first missing required value. The JSON-marked
 * constructor is the protected parameterless one, so Newtonsoft deserialization skips those null
 * checks and fills the public setters instead. Equals and GetHashCode read the same fourteen
 * properties, so equal instances hash alike. IValidatableObject.Validate is the only place length
 * limits are enforced; it is never called from the constructor or the setters.
 */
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
    /// Newtonsoft honors DataContract, so only DataMember properties are written, under their Name
    /// values, and EmitDefaultValue=false leaves null properties out of the JSON instead of writing
    /// null.
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderLicense :  IEquatable<RalvoBexCommunityProviderLicense>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderLicense" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="licenseIdentifier">licenseIdentifier (required).</param>
        /// <param name="licensingOrganization">licensingOrganization (required).</param>
        /// <param name="communityProviderReference">communityProviderReference (required).</param>
        /// <param name="authorizedFacilityCapacity">authorizedFacilityCapacity.</param>
        /// <param name="licenseEffectiveDate">licenseEffectiveDate (required).</param>
        /// <param name="licenseExpirationDate">licenseExpirationDate.</param>
        /// <param name="licenseIssueDate">licenseIssueDate.</param>
        /// <param name="licenseStatusDescriptor">licenseStatusDescriptor.</param>
        /// <param name="licenseTypeDescriptor">licenseTypeDescriptor (required).</param>
        /// <param name="oldestAgeAuthorizedToServe">oldestAgeAuthorizedToServe.</param>
        /// <param name="youngestAgeAuthorizedToServe">youngestAgeAuthorizedToServe.</param>
        /// <param name="etag">etag.</param>
        /// <param name="lastModifiedDate">lastModifiedDate.</param>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderLicense() { }
        /// <summary>
        /// Every parameter defaults to null so callers can pass named arguments, but five of them
        /// must be non-null. They are checked in the order licenseIdentifier,
        /// licensingOrganization, communityProviderReference, licenseEffectiveDate,
        /// licenseTypeDescriptor, and the first null one throws. Only null is refused: an empty
        /// string passes here, and lengths are checked only by Validate.
        /// </summary>
        public RalvoBexCommunityProviderLicense(string id = default(string), string licenseIdentifier = default(string), string licensingOrganization = default(string), RalvoBexCommunityProviderReference communityProviderReference = default(RalvoBexCommunityProviderReference), int? authorizedFacilityCapacity = default(int?), DateTime? licenseEffectiveDate = default(DateTime?), DateTime? licenseExpirationDate = default(DateTime?), DateTime? licenseIssueDate = default(DateTime?), string licenseStatusDescriptor = default(string), string licenseTypeDescriptor = default(string), int? oldestAgeAuthorizedToServe = default(int?), int? youngestAgeAuthorizedToServe = default(int?), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "licenseIdentifier" is required (not null)
            if (licenseIdentifier == null)
            {
                // The type thrown is System.IO.InvalidDataException, not an argument exception, so
                // a caller catching construction failures must catch this type.
                throw new InvalidDataException("licenseIdentifier is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                // Set only after its null check passes; if a later required value is null the
                // constructor still throws and no instance is returned.
                this.LicenseIdentifier = licenseIdentifier;
            }
            // to ensure "licensingOrganization" is required (not null)
            if (licensingOrganization == null)
            {
                // Same rule as for licenseIdentifier: a null organization aborts construction with
                // this message.
                throw new InvalidDataException("licensingOrganization is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicensingOrganization = licensingOrganization;
            }
            // to ensure "communityProviderReference" is required (not null)
            if (communityProviderReference == null)
            {
                // The nested reference is stored as the caller's object, not a copy, so later
                // changes to it show through this license.
                throw new InvalidDataException("communityProviderReference is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.CommunityProviderReference = communityProviderReference;
            }
            // to ensure "licenseEffectiveDate" is required (not null)
            if (licenseEffectiveDate == null)
            {
                // A null effective date is refused here even though the property type is nullable;
                // after deserialization the property can still be null.
                throw new InvalidDataException("licenseEffectiveDate is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseEffectiveDate = licenseEffectiveDate;
            }
            // to ensure "licenseTypeDescriptor" is required (not null)
            if (licenseTypeDescriptor == null)
            {
                // The fifth and last required check; once it passes, all optional values are
                // assigned below.
                throw new InvalidDataException("licenseTypeDescriptor is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseTypeDescriptor = licenseTypeDescriptor;
            }
            // Optional values are stored without checks. Null stays null and is omitted from JSON
            // output. Nothing here requires the youngest age to be at most the oldest, or the
            // capacity to be non-negative.
            this.Id = id;
            this.AuthorizedFacilityCapacity = authorizedFacilityCapacity;
            this.LicenseExpirationDate = licenseExpirationDate;
            this.LicenseIssueDate = licenseIssueDate;
            this.LicenseStatusDescriptor = licenseStatusDescriptor;
            this.OldestAgeAuthorizedToServe = oldestAgeAuthorizedToServe;
            this.YoungestAgeAuthorizedToServe = youngestAgeAuthorizedToServe;
            // The etag and last modified date are accepted like any other value; they take part in
            // Equals and GetHashCode below.
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets LicenseIdentifier
        /// </summary>
        [DataMember(Name="licenseIdentifier", EmitDefaultValue=false)]
        public string LicenseIdentifier { get; set; }

        /// <summary>
        /// Gets or Sets LicensingOrganization
        /// </summary>
        [DataMember(Name="licensingOrganization", EmitDefaultValue=false)]
        public string LicensingOrganization { get; set; }

        /// <summary>
        /// Gets or Sets CommunityProviderReference
        /// </summary>
        [DataMember(Name="communityProviderReference", EmitDefaultValue=false)]
        public RalvoBexCommunityProviderReference CommunityProviderReference { get; set; }

        /// <summary>
        /// Gets or Sets AuthorizedFacilityCapacity
        /// </summary>
        [DataMember(Name="authorizedFacilityCapacity", EmitDefaultValue=false)]
        public int? AuthorizedFacilityCapacity { get; set; }

        /// <summary>
        /// Gets or Sets LicenseEffectiveDate
        /// </summary>
        [DataMember(Name="licenseEffectiveDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseEffectiveDate { get; set; }

        /// <summary>
        /// Gets or Sets LicenseExpirationDate
        /// </summary>
        [DataMember(Name="licenseExpirationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseExpirationDate { get; set; }

        /// <summary>
        /// Gets or Sets LicenseIssueDate
        /// </summary>
        [DataMember(Name="licenseIssueDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseIssueDate { get; set; }

        /// <summary>
        /// Gets or Sets LicenseStatusDescriptor
        /// </summary>
        [DataMember(Name="licenseStatusDescriptor", EmitDefaultValue=false)]
        public string LicenseStatusDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets LicenseTypeDescriptor
        /// </summary>
        [DataMember(Name="licenseTypeDescriptor", EmitDefaultValue=false)]
        public string LicenseTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets OldestAgeAuthorizedToServe
        /// </summary>
        [DataMember(Name="oldestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? OldestAgeAuthorizedToServe { get; set; }

        /// <summary>
        /// Gets or Sets YoungestAgeAuthorizedToServe
        /// </summary>
        [DataMember(Name="youngestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? YoungestAgeAuthorizedToServe { get; set; }

        /// <summary>
        /// Gets or Sets Etag
        /// </summary>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Gets or Sets LastModifiedDate
        /// </summary>
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a readable multi-line dump, one property per line. StringBuilder.Append of a
            // null value appends nothing, so a missing property shows as its label with an empty
            // value, for example "  Id: ".
            var sb = new StringBuilder();
            sb.Append("class RalvoBexCommunityProviderLicense {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  LicenseIdentifier: ").Append(LicenseIdentifier).Append("\n");
            sb.Append("  LicensingOrganization: ").Append(LicensingOrganization).Append("\n");
            // Appending the nested reference calls its own ToString, which inserts a multi-line
            // "class RalvoBexCommunityProviderReference { ... }" block inside this one.
            sb.Append("  CommunityProviderReference: ").Append(CommunityProviderReference).Append("\n");
            sb.Append("  AuthorizedFacilityCapacity: ").Append(AuthorizedFacilityCapacity).Append("\n");
            // Dates here use DateTime.ToString in the current culture, not the JSON date
            // converter, so this text can differ from ToJson output.
            sb.Append("  LicenseEffectiveDate: ").Append(LicenseEffectiveDate).Append("\n");
            sb.Append("  LicenseExpirationDate: ").Append(LicenseExpirationDate).Append("\n");
            sb.Append("  LicenseIssueDate: ").Append(LicenseIssueDate).Append("\n");
            sb.Append("  LicenseStatusDescriptor: ").Append(LicenseStatusDescriptor).Append("\n");
            sb.Append("  LicenseTypeDescriptor: ").Append(LicenseTypeDescriptor).Append("\n");
            sb.Append("  OldestAgeAuthorizedToServe: ").Append(OldestAgeAuthorizedToServe).Append("\n");
            sb.Append("  YoungestAgeAuthorizedToServe: ").Append(YoungestAgeAuthorizedToServe).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with the DataMember names and the date converters declared on the
            // properties, indented for reading. Null properties are left out because of
            // EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null input or any unrelated type, and the typed Equals
            // then returns false rather than throwing.
            return this.Equals(input as RalvoBexCommunityProviderLicense);
        }

        /// <summary>
        /// Returns true if RalvoBexCommunityProviderLicense instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexCommunityProviderLicense to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexCommunityProviderLicense input)
        {
            // A null argument is never equal. A null this cannot reach here through an instance
            // call.
            if (input == null)
                return false;

            // Each property matches if == holds or if this side is non-null and its Equals agrees.
            // For strings and nullable values, == already treats two nulls as equal and compares
            // contents. For the nested reference, == compares references, so distinct objects fall
            // through to its Equals, which compares CommunityProviderId and Link. The && chain
            // stops at the first mismatch. Etag and LastModifiedDate are included, so two copies
            // of one record that differ only in version metadata are not equal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.LicenseIdentifier == input.LicenseIdentifier ||
                    (this.LicenseIdentifier != null &&
                    this.LicenseIdentifier.Equals(input.LicenseIdentifier))
                ) && 
                (
                    this.LicensingOrganization == input.LicensingOrganization ||
                    (this.LicensingOrganization != null &&
                    this.LicensingOrganization.Equals(input.LicensingOrganization))
                ) && 
                (
                    this.CommunityProviderReference == input.CommunityProviderReference ||
                    (this.CommunityProviderReference != null &&
                    this.CommunityProviderReference.Equals(input.CommunityProviderReference))
                ) && 
                (
                    this.AuthorizedFacilityCapacity == input.AuthorizedFacilityCapacity ||
                    (this.AuthorizedFacilityCapacity != null &&
                    this.AuthorizedFacilityCapacity.Equals(input.AuthorizedFacilityCapacity))
                ) && 
                (
                    this.LicenseEffectiveDate == input.LicenseEffectiveDate ||
                    (this.LicenseEffectiveDate != null &&
                    this.LicenseEffectiveDate.Equals(input.LicenseEffectiveDate))
                ) && 
                (
                    this.LicenseExpirationDate == input.LicenseExpirationDate ||
                    (this.LicenseExpirationDate != null &&
                    this.LicenseExpirationDate.Equals(input.LicenseExpirationDate))
                ) && 
                (
                    this.LicenseIssueDate == input.LicenseIssueDate ||
                    (this.LicenseIssueDate != null &&
                    this.LicenseIssueDate.Equals(input.LicenseIssueDate))
                ) && 
                (
                    this.LicenseStatusDescriptor == input.LicenseStatusDescriptor ||
                    (this.LicenseStatusDescriptor != null &&
                    this.LicenseStatusDescriptor.Equals(input.LicenseStatusDescriptor))
                ) && 
                (
                    this.LicenseTypeDescriptor == input.LicenseTypeDescriptor ||
                    (this.LicenseTypeDescriptor != null &&
                    this.LicenseTypeDescriptor.Equals(input.LicenseTypeDescriptor))
                ) && 
                (
                    this.OldestAgeAuthorizedToServe == input.OldestAgeAuthorizedToServe ||
                    (this.OldestAgeAuthorizedToServe != null &&
                    this.OldestAgeAuthorizedToServe.Equals(input.OldestAgeAuthorizedToServe))
                ) && 
                (
                    this.YoungestAgeAuthorizedToServe == input.YoungestAgeAuthorizedToServe ||
                    (this.YoungestAgeAuthorizedToServe != null &&
                    this.YoungestAgeAuthorizedToServe.Equals(input.YoungestAgeAuthorizedToServe))
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                ) && 
                (
                    this.LastModifiedDate == input.LastModifiedDate ||
                    (this.LastModifiedDate != null &&
                    this.LastModifiedDate.Equals(input.LastModifiedDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running product overflows int after a few fields; unchecked makes it wrap
            // instead of throwing even when the project builds with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, and each non-null property multiplies the running value by 59 and
                // adds that property's hash. For example, with only Id set and its hash h, the
                // result is 41 * 59 + h = 2419 + h. With a second property hashing to k, it
                // becomes (2419 + h) * 59 + k.
                int hashCode = 41;
                // Null properties are skipped rather than mixed in as zero, so the result still
                // depends on which properties are set and in what order they are visited.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.LicenseIdentifier != null)
                    hashCode = hashCode * 59 + this.LicenseIdentifier.GetHashCode();
                if (this.LicensingOrganization != null)
                    hashCode = hashCode * 59 + this.LicensingOrganization.GetHashCode();
                // Uses the nested reference's value-based GetHashCode, which matches how Equals
                // compares it, so equal licenses with distinct but equal references hash alike.
                if (this.CommunityProviderReference != null)
                    hashCode = hashCode * 59 + this.CommunityProviderReference.GetHashCode();
                if (this.AuthorizedFacilityCapacity != null)
                    hashCode = hashCode * 59 + this.AuthorizedFacilityCapacity.GetHashCode();
                if (this.LicenseEffectiveDate != null)
                    hashCode = hashCode * 59 + this.LicenseEffectiveDate.GetHashCode();
                if (this.LicenseExpirationDate != null)
                    hashCode = hashCode * 59 + this.LicenseExpirationDate.GetHashCode();
                if (this.LicenseIssueDate != null)
                    hashCode = hashCode * 59 + this.LicenseIssueDate.GetHashCode();
                // String hash codes on .NET Core are randomized per process, so this value must
                // not be stored or compared across runs.
                if (this.LicenseStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.LicenseStatusDescriptor.GetHashCode();
                if (this.LicenseTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.LicenseTypeDescriptor.GetHashCode();
                if (this.OldestAgeAuthorizedToServe != null)
                    hashCode = hashCode * 59 + this.OldestAgeAuthorizedToServe.GetHashCode();
                if (this.YoungestAgeAuthorizedToServe != null)
                    hashCode = hashCode * 59 + this.YoungestAgeAuthorizedToServe.GetHashCode();
                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();
                // All properties are settable, so changing any of them after the instance is used
                // as a dictionary key or set member changes this hash and the entry can no longer
                // be found.
                if (this.LastModifiedDate != null)
                    hashCode = hashCode * 59 + this.LastModifiedDate.GetHashCode();
                // Equal instances give the same value because Equals and this method read the same
                // fourteen properties.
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
            // LicenseIdentifier (string) maxLength
            if(this.LicenseIdentifier != null && this.LicenseIdentifier.Length > 36)
            {
                // The check is Length > 36, so a 36-character identifier passes and a 37-character
                // one yields this result. A null value is skipped here, so a deserialized instance
                // missing this required field produces no result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LicenseIdentifier, length must be less than 36.", new [] { "LicenseIdentifier" });
            }

            // LicensingOrganization (string) maxLength
            if(this.LicensingOrganization != null && this.LicensingOrganization.Length > 75)
            {
                // The limit is 75 characters inclusive. The result names LicensingOrganization so
                // a validator can attach it to that member.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LicensingOrganization, length must be less than 75.", new [] { "LicensingOrganization" });
            }

            // LicenseStatusDescriptor (string) maxLength
            if(this.LicenseStatusDescriptor != null && this.LicenseStatusDescriptor.Length > 306)
            {
                // The limit is 306 characters inclusive. The status descriptor is optional, so
                // null is simply not checked.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LicenseStatusDescriptor, length must be less than 306.", new [] { "LicenseStatusDescriptor" });
            }

            // LicenseTypeDescriptor (string) maxLength
            if(this.LicenseTypeDescriptor != null && this.LicenseTypeDescriptor.Length > 306)
            {
                // The same 306-character limit applies to the required type descriptor. As with
                // the other checks, this runs lazily and only when the returned sequence is
                // enumerated.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for LicenseTypeDescriptor, length must be less than 306.", new [] { "LicenseTypeDescriptor" });
            }

            // Ends the iterator. When no check failed the sequence is empty, and at most four
            // results are produced, one per violated limit. The nested reference is not validated
            // from here.
            yield break;
        }
    }
}
