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
    /// RalvoBexCommunityProviderLicense
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderLicense :  IEquatable<RalvoBexCommunityProviderLicense>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderLicense" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderLicense() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderLicense" /> class.
        /// </summary>
        /// <param name="id">A unique alphanumeric code assigned to a community provider license..</param>
        /// <param name="licenseIdentifier">The identifier issued for the license that authorizes a community provider to provide early childhood care and education programs and services. (required).</param>
        /// <param name="licensingOrganization">The name of the organization that has responsibility for licensing the community provider for providing early childhood care and education programs and services. (required).</param>
        /// <param name="communityProviderReference">CommunityProviderReference for RalvoBexCommunityProviderLicense (required).</param>
        /// <param name="authorizedFacilityCapacity">The number of individuals that the facility can serve at one time in the earlychildhood care and education community provider program..</param>
        /// <param name="licenseEffectiveDate">The, as dictated by state laws and regulations, first date that a license is valid. (required).</param>
        /// <param name="licenseExpirationDate">The, as dictated by state laws and regulations, last date that a license is valid..</param>
        /// <param name="licenseIssueDate">The date that an authorizing agency attests that a community provider has been issued a license for providing early childhood care and education programs and services..</param>
        /// <param name="licenseStatusDescriptor">The status of the community provider license. This may include statuses such as: Pending, Active, Inactive etc..</param>
        /// <param name="licenseTypeDescriptor">Identifies the type of license that authorizes a community provider to provide early childhood care and education programs and services. (required).</param>
        /// <param name="oldestAgeAuthorizedToServe">The maximum age of children authorized to be served in the license..</param>
        /// <param name="youngestAgeAuthorizedToServe">The minimum age of children authorized to be served in the license..</param>
        /// <param name="etag">A client-provided identifier representing the revision of a resource..</param>
        public RalvoBexCommunityProviderLicense(string id = default, string licenseIdentifier = default, string licensingOrganization = default, RalvoBexCommunityProviderReference communityProviderReference = default, int? authorizedFacilityCapacity = default, DateTime? licenseEffectiveDate = default, DateTime? licenseExpirationDate = default, DateTime? licenseIssueDate = default, string licenseStatusDescriptor = default, string licenseTypeDescriptor = default, int? oldestAgeAuthorizedToServe = default, int? youngestAgeAuthorizedToServe = default, string etag = default)
        {
            // to ensure "licenseIdentifier" is required (not null)
            if (licenseIdentifier == null)
            {
                // Required arguments are checked in this order, so when several are null the
                // exception names the first one. Nothing is assigned until every check passes. The
                // protected parameterless constructor is the one Json.NET uses, so deserialized
                // instances skip these checks and may hold nulls.
                throw new InvalidDataException("licenseIdentifier is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseIdentifier = licenseIdentifier;
            }
            // to ensure "licensingOrganization" is required (not null)
            if (licensingOrganization == null)
            {
                throw new InvalidDataException("licensingOrganization is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicensingOrganization = licensingOrganization;
            }
            // to ensure "communityProviderReference" is required (not null)
            if (communityProviderReference == null)
            {
                throw new InvalidDataException("communityProviderReference is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.CommunityProviderReference = communityProviderReference;
            }
            // to ensure "licenseEffectiveDate" is required (not null)
            if (licenseEffectiveDate == null)
            {
                throw new InvalidDataException("licenseEffectiveDate is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseEffectiveDate = licenseEffectiveDate;
            }
            // to ensure "licenseTypeDescriptor" is required (not null)
            if (licenseTypeDescriptor == null)
            {
                throw new InvalidDataException("licenseTypeDescriptor is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseTypeDescriptor = licenseTypeDescriptor;
            }
            // Optional values are stored exactly as given, null included. No range or ordering
            // check is made on capacity or ages here.
            this.Id = id;
            this.AuthorizedFacilityCapacity = authorizedFacilityCapacity;
            this.LicenseExpirationDate = licenseExpirationDate;
            this.LicenseIssueDate = licenseIssueDate;
            this.LicenseStatusDescriptor = licenseStatusDescriptor;
            this.OldestAgeAuthorizedToServe = oldestAgeAuthorizedToServe;
            this.YoungestAgeAuthorizedToServe = youngestAgeAuthorizedToServe;
            this.Etag = etag;
        }
        
        /// <summary>
        /// A unique alphanumeric code assigned to a community provider license.
        /// </summary>
        /// <value>A unique alphanumeric code assigned to a community provider license.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// The identifier issued for the license that authorizes a community provider to provide early childhood care and education programs and services.
        /// </summary>
        /// <value>The identifier issued for the license that authorizes a community provider to provide early childhood care and education programs and services.</value>
        [DataMember(Name="licenseIdentifier", EmitDefaultValue=false)]
        public string LicenseIdentifier { get; set; }
        /// <summary>
        /// The name of the organization that has responsibility for licensing the community provider for providing early childhood care and education programs and services.
        /// </summary>
        /// <value>The name of the organization that has responsibility for licensing the community provider for providing early childhood care and education programs and services.</value>
        [DataMember(Name="licensingOrganization", EmitDefaultValue=false)]
        public string LicensingOrganization { get; set; }
        /// <summary>
        /// Gets or Sets CommunityProviderReference
        /// </summary>
        [DataMember(Name="communityProviderReference", EmitDefaultValue=false)]
        public RalvoBexCommunityProviderReference CommunityProviderReference { get; set; }
        /// <summary>
        /// The number of individuals that the facility can serve at one time in the earlychildhood care and education community provider program.
        /// </summary>
        /// <value>The number of individuals that the facility can serve at one time in the earlychildhood care and education community provider program.</value>
        [DataMember(Name="authorizedFacilityCapacity", EmitDefaultValue=false)]
        public int? AuthorizedFacilityCapacity { get; set; }
        /// <summary>
        /// The, as dictated by state laws and regulations, first date that a license is valid.
        /// </summary>
        /// <value>The, as dictated by state laws and regulations, first date that a license is valid.</value>
        [DataMember(Name="licenseEffectiveDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseEffectiveDate { get; set; }
        /// <summary>
        /// The, as dictated by state laws and regulations, last date that a license is valid.
        /// </summary>
        /// <value>The, as dictated by state laws and regulations, last date that a license is valid.</value>
        [DataMember(Name="licenseExpirationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseExpirationDate { get; set; }
        /// <summary>
        /// The date that an authorizing agency attests that a community provider has been issued a license for providing early childhood care and education programs and services.
        /// </summary>
        /// <value>The date that an authorizing agency attests that a community provider has been issued a license for providing early childhood care and education programs and services.</value>
        [DataMember(Name="licenseIssueDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseIssueDate { get; set; }
        /// <summary>
        /// The status of the community provider license. This may include statuses such as: Pending, Active, Inactive etc.
        /// </summary>
        /// <value>The status of the community provider license. This may include statuses such as: Pending, Active, Inactive etc.</value>
        [DataMember(Name="licenseStatusDescriptor", EmitDefaultValue=false)]
        public string LicenseStatusDescriptor { get; set; }
        /// <summary>
        /// Identifies the type of license that authorizes a community provider to provide early childhood care and education programs and services.
        /// </summary>
        /// <value>Identifies the type of license that authorizes a community provider to provide early childhood care and education programs and services.</value>
        [DataMember(Name="licenseTypeDescriptor", EmitDefaultValue=false)]
        public string LicenseTypeDescriptor { get; set; }
        /// <summary>
        /// The maximum age of children authorized to be served in the license.
        /// </summary>
        /// <value>The maximum age of children authorized to be served in the license.</value>
        [DataMember(Name="oldestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? OldestAgeAuthorizedToServe { get; set; }
        /// <summary>
        /// The minimum age of children authorized to be served in the license.
        /// </summary>
        /// <value>The minimum age of children authorized to be served in the license.</value>
        [DataMember(Name="youngestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? YoungestAgeAuthorizedToServe { get; set; }
        /// <summary>
        /// A client-provided identifier representing the revision of a resource.
        /// </summary>
        /// <value>A client-provided identifier representing the revision of a resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null values append nothing, so the line shows just the label. The nested reference
            // uses its own ToString, which embeds its multi-line block here. Dates use DateTime's
            // default format for the current culture.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexCommunityProviderLicense {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  LicenseIdentifier: ").Append(LicenseIdentifier).Append("\n");
            sb.Append("  LicensingOrganization: ").Append(LicensingOrganization).Append("\n");
            sb.Append("  CommunityProviderReference: ").Append(CommunityProviderReference).Append("\n");
            sb.Append("  AuthorizedFacilityCapacity: ").Append(AuthorizedFacilityCapacity).Append("\n");
            sb.Append("  LicenseEffectiveDate: ").Append(LicenseEffectiveDate).Append("\n");
            sb.Append("  LicenseExpirationDate: ").Append(LicenseExpirationDate).Append("\n");
            sb.Append("  LicenseIssueDate: ").Append(LicenseIssueDate).Append("\n");
            sb.Append("  LicenseStatusDescriptor: ").Append(LicenseStatusDescriptor).Append("\n");
            sb.Append("  LicenseTypeDescriptor: ").Append(LicenseTypeDescriptor).Append("\n");
            sb.Append("  OldestAgeAuthorizedToServe: ").Append(OldestAgeAuthorizedToServe).Append("\n");
            sb.Append("  YoungestAgeAuthorizedToServe: ").Append(YoungestAgeAuthorizedToServe).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember names, so Etag is written as
            // "_etag". EmitDefaultValue=false leaves null properties out of the output. The date
            // properties go through SwaggerDateConverter.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
        
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object obj)
        {
            // The as cast yields null for a null or unrelated object, which makes the typed
            // overload return false.
            return this.Equals(obj as RalvoBexCommunityProviderLicense);
        }

        /// <summary>
        /// Returns true if RalvoBexCommunityProviderLicense instances are equal
        /// </summary>
        /// <param name="other">Instance of RalvoBexCommunityProviderLicense to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexCommunityProviderLicense other)
        {
            // No == operator is declared on this type, so this is a reference check against null.
            if (other == null)
                return false;

            // Each property matches when both sides are null or when Equals agrees. Strings
            // compare ordinally and case-sensitively. The nested reference compares by value
            // through its own Equals. Etag takes part, so two revisions of the same licence are
            // unequal.
            return 
                (
                    this.Id == other.Id ||
                    this.Id != null &&
                    this.Id.Equals(other.Id)
                ) && 
                (
                    this.LicenseIdentifier == other.LicenseIdentifier ||
                    this.LicenseIdentifier != null &&
                    this.LicenseIdentifier.Equals(other.LicenseIdentifier)
                ) && 
                (
                    this.LicensingOrganization == other.LicensingOrganization ||
                    this.LicensingOrganization != null &&
                    this.LicensingOrganization.Equals(other.LicensingOrganization)
                ) && 
                (
                    this.CommunityProviderReference == other.CommunityProviderReference ||
                    this.CommunityProviderReference != null &&
                    this.CommunityProviderReference.Equals(other.CommunityProviderReference)
                ) && 
                (
                    this.AuthorizedFacilityCapacity == other.AuthorizedFacilityCapacity ||
                    this.AuthorizedFacilityCapacity != null &&
                    this.AuthorizedFacilityCapacity.Equals(other.AuthorizedFacilityCapacity)
                ) && 
                (
                    this.LicenseEffectiveDate == other.LicenseEffectiveDate ||
                    this.LicenseEffectiveDate != null &&
                    this.LicenseEffectiveDate.Equals(other.LicenseEffectiveDate)
                ) && 
                (
                    this.LicenseExpirationDate == other.LicenseExpirationDate ||
                    this.LicenseExpirationDate != null &&
                    this.LicenseExpirationDate.Equals(other.LicenseExpirationDate)
                ) && 
                (
                    this.LicenseIssueDate == other.LicenseIssueDate ||
                    this.LicenseIssueDate != null &&
                    this.LicenseIssueDate.Equals(other.LicenseIssueDate)
                ) && 
                (
                    this.LicenseStatusDescriptor == other.LicenseStatusDescriptor ||
                    this.LicenseStatusDescriptor != null &&
                    this.LicenseStatusDescriptor.Equals(other.LicenseStatusDescriptor)
                ) && 
                (
                    this.LicenseTypeDescriptor == other.LicenseTypeDescriptor ||
                    this.LicenseTypeDescriptor != null &&
                    this.LicenseTypeDescriptor.Equals(other.LicenseTypeDescriptor)
                ) && 
                (
                    this.OldestAgeAuthorizedToServe == other.OldestAgeAuthorizedToServe ||
                    this.OldestAgeAuthorizedToServe != null &&
                    this.OldestAgeAuthorizedToServe.Equals(other.OldestAgeAuthorizedToServe)
                ) && 
                (
                    this.YoungestAgeAuthorizedToServe == other.YoungestAgeAuthorizedToServe ||
                    this.YoungestAgeAuthorizedToServe != null &&
                    this.YoungestAgeAuthorizedToServe.Equals(other.YoungestAgeAuthorizedToServe)
                ) && 
                (
                    this.Etag == other.Etag ||
                    this.Etag != null &&
                    this.Etag.Equals(other.Etag)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The products overflow int for most inputs, and unchecked makes them wrap instead of
            // throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Start at 41 and, for each non-null property in declaration order, multiply by 59
                // and add its hash. For example, a non-null Id starts as 41 * 59 = 2419 plus Id's
                // hash. A null property is skipped, not mixed in as zero. This agrees with Equals,
                // because equal instances have the same nulls.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.LicenseIdentifier != null)
                    hashCode = hashCode * 59 + this.LicenseIdentifier.GetHashCode();
                if (this.LicensingOrganization != null)
                    hashCode = hashCode * 59 + this.LicensingOrganization.GetHashCode();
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
                // Every property has a public setter and feeds this value. Changing one after the
                // instance is placed in a hash-based collection leaves it under the old hash, so
                // it can no longer be found there.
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
            // Maximum length validation
            if (this.LicenseIdentifier != null && this.LicenseIdentifier.Length > 20)
            {
                // Each check runs regardless of the others, so a caller receives one result per
                // oversized field. A length of exactly 20 passes. Null is skipped here because the
                // constructor handles required nulls.
                yield return new ValidationResult("Invalid value for LicenseIdentifier, length must be less than 20.", new [] { "LicenseIdentifier" });
            }

            // Maximum length validation
            if (this.LicensingOrganization != null && this.LicensingOrganization.Length > 75)
            {
                // The limit is 75 characters, and a length of exactly 75 passes.
                yield return new ValidationResult("Invalid value for LicensingOrganization, length must be less than 75.", new [] { "LicensingOrganization" });
            }

            // Maximum length validation
            if (this.LicenseStatusDescriptor != null && this.LicenseStatusDescriptor.Length > 306)
            {
                // Descriptors allow up to 306 characters. Id and Etag have no length limit in this
                // method.
                yield return new ValidationResult("Invalid value for LicenseStatusDescriptor, length must be less than 306.", new [] { "LicenseStatusDescriptor" });
            }

            // Maximum length validation
            if (this.LicenseTypeDescriptor != null && this.LicenseTypeDescriptor.Length > 306)
            {
                yield return new ValidationResult("Invalid value for LicenseTypeDescriptor, length must be less than 306.", new [] { "LicenseTypeDescriptor" });
            }

            // An empty sequence means the instance passed every length check.
            yield break;
        }
    }

}
