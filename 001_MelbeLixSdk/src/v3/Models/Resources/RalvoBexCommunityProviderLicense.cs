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

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// One license record. The public constructor enforces five non-null fields, but every setter
    /// is public and the protected constructor used for JSON skips the checks, so deserialized or
    /// later-modified instances may hold nulls in required fields.
    /// </summary>
    [DataContract]
    public class RalvoBexCommunityProviderLicense : IEquatable<RalvoBexCommunityProviderLicense>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderLicense" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexCommunityProviderLicense() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCommunityProviderLicense" /> class.
        /// </summary>
        /// <param name="Id">A Universally Unique Identifier to uniquely identify the resource. (required).</param>
        /// <param name="LicenseIdentifier">The unique number or alphanumeric code assigned to a license by the licensing organization or an organization the licensing organization has authorized to assign the license number.  This attribute is to be used when there is a need to identify a specific license issued to an organization other than a state education agency. (required). This property accepts only valid string data..</param>
        /// <param name="LicensingOrganization">The name of the organization responsible for administering the license. (required). This property accepts only valid string data..</param>
        /// <param name="CommunityProviderReference">.</param>
        /// <param name="AuthorizedFacilityCapacity">The total number of children authorized by the licensing organization to be enrolled in a school or LMHA at a given time.</param>
        /// <param name="LicenseEffectiveDate">The date the license became effective. (required).</param>
        /// <param name="LicenseExpirationDate">The date the license will expire.</param>
        /// <param name="LicenseIssueDate">The date the license was issued.</param>
        /// <param name="LicenseStatusDescriptor">The current status of the license. This property accepts only valid string data..</param>
        /// <param name="LicenseTypeDescriptor">The type for a license to operate a provider facility or program. (required).  This property accepts only valid string data..</param>
        /// <param name="OldestAgeAuthorizedToServe">The oldest age in months of the children, birth to age 17, authorized by the licensing/regulatory organization to be administered services.</param>
        /// <param name="YoungestAgeAuthorizedToServe">The youngest age in months of the children authorized by the licensing/regulatory organization to be administered services.</param>
        /// <param name="Etag">A unique system-generated value that identifies the version of the resource..</param>
        public RalvoBexCommunityProviderLicense(string Id = null, string LicenseIdentifier = null, string LicensingOrganization = null, RalvoBexCommunityProviderReference CommunityProviderReference = null, int? AuthorizedFacilityCapacity = null, DateTime? LicenseEffectiveDate = null, DateTime? LicenseExpirationDate = null, DateTime? LicenseIssueDate = null, string LicenseStatusDescriptor = null, string LicenseTypeDescriptor = null, int? OldestAgeAuthorizedToServe = null, int? YoungestAgeAuthorizedToServe = null, string Etag = null)
        {
            // to ensure "LicenseIdentifier" is required (not null)
            if (LicenseIdentifier == null)
            {
                // Fields are checked in the order below, and the first null throws. The message
                // therefore names only one missing field, even when several are absent.
                // InvalidDataException is from System.IO and is not an ArgumentException, so
                // handlers for argument errors will not catch it.
                throw new InvalidDataException("LicenseIdentifier is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseIdentifier = LicenseIdentifier;
            }
            
            // to ensure "LicensingOrganization" is required (not null)
            if (LicensingOrganization == null)
            {
                throw new InvalidDataException("LicensingOrganization is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicensingOrganization = LicensingOrganization;
            }
            
            // to ensure "CommunityProviderReference" is required (not null)
            if (CommunityProviderReference == null)
            {
                // The reference is required here as well; a null throws before any later field is
                // checked.
                throw new InvalidDataException("CommunityProviderReference is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.CommunityProviderReference = CommunityProviderReference;
            }
            
            // to ensure "LicenseEffectiveDate" is required (not null)
            if (LicenseEffectiveDate == null)
            {
                throw new InvalidDataException("LicenseEffectiveDate is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseEffectiveDate = LicenseEffectiveDate;
            }

            // to ensure "LicenseTypeDescriptor" is required (not null)
            if (LicenseTypeDescriptor == null)
            {
                throw new InvalidDataException("LicenseTypeDescriptor is a required property for RalvoBexCommunityProviderLicense and cannot be null");
            }
            else
            {
                this.LicenseTypeDescriptor = LicenseTypeDescriptor;
            }

            // These fields are stored as given, with null accepted for each. Capacity and the two
            // ages are not range-checked. Nothing requires youngest age to be at most oldest age,
            // or the dates to be in any order.
            this.Id = Id;
            this.AuthorizedFacilityCapacity = AuthorizedFacilityCapacity;
            this.LicenseExpirationDate = LicenseExpirationDate;
            this.LicenseIssueDate = LicenseIssueDate;
            this.LicenseStatusDescriptor = LicenseStatusDescriptor;
            this.OldestAgeAuthorizedToServe = OldestAgeAuthorizedToServe;
            this.YoungestAgeAuthorizedToServe = YoungestAgeAuthorizedToServe;
            this.Etag = Etag;
        }
        
        /// <summary>
        /// A Universally Unique Identifier to uniquely identify the resource.
        /// </summary>
        /// <value>A Universally Unique Identifier to uniquely identify the resource.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The unique number or alphanumeric code assigned to a license by the licensing organization or an organization the licensing organization has authorized to assign the license number.  This attribute is to be used when there is a need to identify a specific license issued to an organization other than a state education agency.
        /// </summary>
        /// <value>The unique number or alphanumeric code assigned to a license by the licensing organization or an organization the licensing organization has authorized to assign the license number.  This attribute is to be used when there is a need to identify a specific license issued to an organization other than a state education agency.</value>
        [DataMember(Name="licenseIdentifier", EmitDefaultValue=false)]
        public string LicenseIdentifier { get; set; }

        /// <summary>
        /// The name of the organization responsible for administering the license.
        /// </summary>
        /// <value>The name of the organization responsible for administering the license.</value>
        [DataMember(Name="licensingOrganization", EmitDefaultValue=false)]
        public string LicensingOrganization { get; set; }

        /// <summary>
        /// Gets or Sets CommunityProviderReference
        /// </summary>
        [DataMember(Name="communityProviderReference", EmitDefaultValue=false)]
        public RalvoBexCommunityProviderReference CommunityProviderReference { get; set; }

        /// <summary>
        /// The total number of children authorized by the licensing organization to be enrolled in a school or LMHA at a given time
        /// </summary>
        /// <value>The total number of children authorized by the licensing organization to be enrolled in a school or LMHA at a given time</value>
        [DataMember(Name="authorizedFacilityCapacity", EmitDefaultValue=false)]
        public int? AuthorizedFacilityCapacity { get; set; }

        /// <summary>
        /// The date the license became effective.
        /// </summary>
        /// <value>The date the license became effective.</value>
        [DataMember(Name="licenseEffectiveDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseEffectiveDate { get; set; }

        /// <summary>
        /// The date the license will expire
        /// </summary>
        /// <value>The date the license will expire</value>
        [DataMember(Name="licenseExpirationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseExpirationDate { get; set; }

        /// <summary>
        /// The date the license was issued
        /// </summary>
        /// <value>The date the license was issued</value>
        [DataMember(Name="licenseIssueDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? LicenseIssueDate { get; set; }

        /// <summary>
        /// The current status of the license.
        /// </summary>
        /// <value>The current status of the license.</value>
        [DataMember(Name="licenseStatusDescriptor", EmitDefaultValue=false)]
        public string LicenseStatusDescriptor { get; set; }

        /// <summary>
        /// The type for a license to operate a provider facility or program.
        /// </summary>
        /// <value>The type for a license to operate a provider facility or program.</value>
        [DataMember(Name="licenseTypeDescriptor", EmitDefaultValue=false)]
        public string LicenseTypeDescriptor { get; set; }

        /// <summary>
        /// The oldest age in months of the children, birth to age 17, authorized by the licensing/regulatory organization to be administered services.
        /// </summary>
        /// <value>The oldest age in months of the children, birth to age 17, authorized by the licensing/regulatory organization to be administered services.</value>
        [DataMember(Name="oldestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? OldestAgeAuthorizedToServe { get; set; }

        /// <summary>
        /// The youngest age in months of the children authorized by the licensing/regulatory organization to be administered services.
        /// </summary>
        /// <value>The youngest age in months of the children authorized by the licensing/regulatory organization to be administered services.</value>
        [DataMember(Name="youngestAgeAuthorizedToServe", EmitDefaultValue=false)]
        public int? YoungestAgeAuthorizedToServe { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This is debug text only. A null property prints as nothing after its colon, and
            // dates use the current culture's format. The nested reference adds its own multi-line
            // block. Do not parse this output.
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
        public string ToJson()
        {
            // Property names come from the DataMember attributes, for example "_etag" for Etag.
            // With EmitDefaultValue false, null properties are left out of the JSON rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of an unrelated type, becomes null through the as-cast
            // and so compares unequal.
            return this.Equals(input as RalvoBexCommunityProviderLicense);
        }

        /// <summary>
        /// Returns true if RalvoBexCommunityProviderLicense instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexCommunityProviderLicense to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexCommunityProviderLicense input)
        {
            if (input == null)
                return false;

            // This is a value comparison over all thirteen properties, Id and Etag included, so
            // the same license at two versions compares unequal. Strings compare ordinally and
            // case-sensitively. Dates compare by ticks, ignoring DateTimeKind. The == test covers
            // both-null and same-instance cases. Any property added here must also be added to
            // GetHashCode, and the reverse, or equal objects could hash differently.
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
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block keeps the multiply chain from throwing if the project is built
            // with overflow checking turned on.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41 and the multiplier is 59; a null field adds nothing. After the
                // first non-null field with hash h, the value is 41 * 59 + h = 2419 + h. The
                // result follows mutable properties. Changing an instance while it is a key in a
                // dictionary or hash set means it can no longer be found there.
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
            if(this.LicenseIdentifier != null && this.LicenseIdentifier.Length > 20)
            {
                // Each length check skips null, so a missing required field is never reported
                // here. The limit is inclusive: 20 characters pass and 21 or more are reported.
                // Every failing check yields its own result, so all over-long fields are reported
                // in one pass.
                yield return new ValidationResult("Invalid value for LicenseIdentifier, length must be less than 20.", new [] { "LicenseIdentifier" });
            }

            // LicensingOrganization (string) maxLength
            if(this.LicensingOrganization != null && this.LicensingOrganization.Length > 75)
            {
                // Up to 75 characters pass; 76 or more are reported.
                yield return new ValidationResult("Invalid value for LicensingOrganization, length must be less than 75.", new [] { "LicensingOrganization" });
            }

            // LicenseStatusDescriptor (string) maxLength
            if(this.LicenseStatusDescriptor != null && this.LicenseStatusDescriptor.Length > 306)
            {
                // Up to 306 characters pass; the same limit applies to LicenseTypeDescriptor
                // below.
                yield return new ValidationResult("Invalid value for LicenseStatusDescriptor, length must be less than 306.", new [] { "LicenseStatusDescriptor" });
            }

            // LicenseTypeDescriptor (string) maxLength
            if(this.LicenseTypeDescriptor != null && this.LicenseTypeDescriptor.Length > 306)
            {
                yield return new ValidationResult("Invalid value for LicenseTypeDescriptor, length must be less than 306.", new [] { "LicenseTypeDescriptor" });
            }

            // Only these four string lengths are checked; the nested CommunityProviderReference is
            // not validated from here. As an explicit interface implementation, this runs only
            // through IValidatableObject, for example via the DataAnnotations Validator.
            yield break;
        }
    }
}
