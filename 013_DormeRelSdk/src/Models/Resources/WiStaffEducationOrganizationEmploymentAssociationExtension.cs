using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStaffEducationOrganizationEmploymentAssociation describes attributes which establish a context to track the employment specific data of the WI education organization employment.
    /// </summary>
    [DataContract]
    public class WiStaffEducationOrganizationEmploymentAssociationExtension : IEquatable<WiStaffEducationOrganizationEmploymentAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStaffEducationOrganizationEmploymentAssociationExtension" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStaffEducationOrganizationEmploymentAssociationExtension() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStaffEducationOrganizationEmploymentAssociationExtension" /> class.
        /// </summary>
        /// <param name="contractFringeBenefits">Contract fringe benefits paid by an LEA in addition to a teacher&#39;s salary and retirement contributions. Includes contributions to employer&#39;s equivalent of FICA..</param>
        /// <param name="finalizedSalary">This flag indicates that no other contract associations for this employer and &#39;WITI Local Person Identification Code&#39; (aka - &#39;ERN Number&#39;) exist in the WI State database..</param>
        /// <param name="leaExperience">Number of years of experience of the employee in the current district/organization..</param>
        /// <param name="localContractId">The employee&#39;s contract number..</param>
        /// <param name="localPersonIdentificationCode">The employee ID number used by an LEA in the student accounting and personnel system. Also known as the &#39;ECN Number&#39;. (required).</param>
        /// <param name="totalYearsOfExperience">Number of years of experience of the employee overall, including other school districts or other states..</param>
        public WiStaffEducationOrganizationEmploymentAssociationExtension(int? contractFringeBenefits = default(int?), bool? finalizedSalary = default(bool?), double? leaExperience = default(double?), string localContractId = default(string), string localPersonIdentificationCode = default(string), double? totalYearsOfExperience = default(double?))
        {
            // to ensure "localPersonIdentificationCode" is required (not null)
            if (localPersonIdentificationCode == null)
            {
                // The null check runs before any assignment, so a failing call leaves no partly
                // built object. An empty string is accepted because only null is rejected.
                throw new InvalidDataException("localPersonIdentificationCode is a required property for WiStaffEducationOrganizationEmploymentAssociationExtension and cannot be null");
            }
            else
            {
                // The setter is public and has no check, so after construction this property can
                // still be set to null; only the constructor enforces the requirement.
                this.LocalPersonIdentificationCode = localPersonIdentificationCode;
            }
            // The remaining members are optional and stored as given without range checks; ranges
            // are checked only in Validate.
            ContractFringeBenefits = contractFringeBenefits;
            FinalizedSalary = finalizedSalary;
            LeaExperience = leaExperience;
            LocalContractId = localContractId;
            TotalYearsOfExperience = totalYearsOfExperience;
        }
        /// <summary>
        /// Contract fringe benefits paid by an LEA in addition to a teacher&#39;s salary and retirement contributions. Includes contributions to employer&#39;s equivalent of FICA.
        /// </summary>
        /// <value>Contract fringe benefits paid by an LEA in addition to a teacher&#39;s salary and retirement contributions. Includes contributions to employer&#39;s equivalent of FICA.</value>
        [DataMember(Name="contractFringeBenefits", EmitDefaultValue=false)]
        public int? ContractFringeBenefits { get; set; }

        /// <summary>
        /// This flag indicates that no other contract associations for this employer and &#39;WITI Local Person Identification Code&#39; (aka - &#39;ERN Number&#39;) exist in the WI State database.
        /// </summary>
        /// <value>This flag indicates that no other contract associations for this employer and &#39;WITI Local Person Identification Code&#39; (aka - &#39;ERN Number&#39;) exist in the WI State database.</value>
        [DataMember(Name="finalizedSalary", EmitDefaultValue=false)]
        public bool? FinalizedSalary { get; set; }

        /// <summary>
        /// Number of years of experience of the employee in the current district/organization.
        /// </summary>
        /// <value>Number of years of experience of the employee in the current district/organization.</value>
        [DataMember(Name="leaExperience", EmitDefaultValue=false)]
        public double? LeaExperience { get; set; }

        /// <summary>
        /// The employee&#39;s contract number.
        /// </summary>
        /// <value>The employee&#39;s contract number.</value>
        [DataMember(Name="localContractId", EmitDefaultValue=false)]
        public string LocalContractId { get; set; }

        /// <summary>
        /// The employee ID number used by an LEA in the student accounting and personnel system. Also known as the &#39;ECN Number&#39;
        /// </summary>
        /// <value>The employee ID number used by an LEA in the student accounting and personnel system. Also known as the &#39;ECN Number&#39;</value>
        [DataMember(Name="localPersonIdentificationCode", EmitDefaultValue=false)]
        public string LocalPersonIdentificationCode { get; set; }

        /// <summary>
        /// Number of years of experience of the employee overall, including other school districts or other states.
        /// </summary>
        /// <value>Number of years of experience of the employee overall, including other school districts or other states.</value>
        [DataMember(Name="totalYearsOfExperience", EmitDefaultValue=false)]
        public double? TotalYearsOfExperience { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Doubles append using the current culture, so LeaExperience 2.5 may print as "2,5"
            // under some cultures; this text is for display only.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStaffEducationOrganizationEmploymentAssociationExtension {\n");
            sb.Append("  ContractFringeBenefits: ").Append(ContractFringeBenefits).Append("\n");
            sb.Append("  FinalizedSalary: ").Append(FinalizedSalary).Append("\n");
            sb.Append("  LeaExperience: ").Append(LeaExperience).Append("\n");
            sb.Append("  LocalContractId: ").Append(LocalContractId).Append("\n");
            sb.Append("  LocalPersonIdentificationCode: ").Append(LocalPersonIdentificationCode).Append("\n");
            sb.Append("  TotalYearsOfExperience: ").Append(TotalYearsOfExperience).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft serializes doubles with invariant culture, so the JSON does not depend on
            // the culture that affects ToString.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type becomes null through the as cast and compares
            // unequal.
            return this.Equals(input as WiStaffEducationOrganizationEmploymentAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStaffEducationOrganizationEmploymentAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStaffEducationOrganizationEmploymentAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStaffEducationOrganizationEmploymentAssociationExtension input)
        {
            if (input == null)
                return false;

            // Doubles compare with exact equality, so 2.5 and a computed 2.4999999 are unequal. A
            // null LocalPersonIdentificationCode can only arise through the setter or the
            // protected constructor used for JSON.
            return 
                (
                    this.ContractFringeBenefits == input.ContractFringeBenefits ||
                    (this.ContractFringeBenefits != null &&
                        this.ContractFringeBenefits.Equals(input.ContractFringeBenefits))
                ) && 
                (
                    this.FinalizedSalary == input.FinalizedSalary ||
                    (this.FinalizedSalary != null &&
                        this.FinalizedSalary.Equals(input.FinalizedSalary))
                ) && 
                (
                    this.LeaExperience == input.LeaExperience ||
                    (this.LeaExperience != null &&
                        this.LeaExperience.Equals(input.LeaExperience))
                ) && 
                (
                    this.LocalContractId == input.LocalContractId ||
                    (this.LocalContractId != null &&
                        this.LocalContractId.Equals(input.LocalContractId))
                ) && 
                (
                    this.LocalPersonIdentificationCode == input.LocalPersonIdentificationCode ||
                    (this.LocalPersonIdentificationCode != null &&
                        this.LocalPersonIdentificationCode.Equals(input.LocalPersonIdentificationCode))
                ) && 
                (
                    this.TotalYearsOfExperience == input.TotalYearsOfExperience ||
                    (this.TotalYearsOfExperience != null &&
                        this.TotalYearsOfExperience.Equals(input.TotalYearsOfExperience))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With only LocalPersonIdentificationCode set, the hash is 41 * 59 + its string hash;
            // string hashes can differ between processes, so the value must not be stored or sent.
            var hashCode = 41;
                if (this.ContractFringeBenefits != null)
                    hashCode = hashCode * 59 + this.ContractFringeBenefits.GetHashCode();
                if (this.FinalizedSalary != null)
                    hashCode = hashCode * 59 + this.FinalizedSalary.GetHashCode();
                if (this.LeaExperience != null)
                    hashCode = hashCode * 59 + this.LeaExperience.GetHashCode();
                if (this.LocalContractId != null)
                    hashCode = hashCode * 59 + this.LocalContractId.GetHashCode();
                if (this.LocalPersonIdentificationCode != null)
                    hashCode = hashCode * 59 + this.LocalPersonIdentificationCode.GetHashCode();
                if (this.TotalYearsOfExperience != null)
                    hashCode = hashCode * 59 + this.TotalYearsOfExperience.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // LeaExperience (double?) maximum
            if(this.LeaExperience > (double?)999.9)
            {
                // Comparing a null double? with a number is always false in C#, so an unset
                // LeaExperience passes both range checks. The bound is inclusive: 999.9 passes,
                // 1000.0 fails.
                yield return new ValidationResult("Invalid value for LeaExperience, must be a value less than or equal to 999.9.", new [] { "LeaExperience" });
            }

            // LeaExperience (double?) minimum
            if(this.LeaExperience < (double?)-999.9)
            {
                // The lower bound is also inclusive, so the allowed range is -999.9 through 999.9
                // and negative values are accepted.
                yield return new ValidationResult("Invalid value for LeaExperience, must be a value greater than or equal to -999.9.", new [] { "LeaExperience" });
            }

            // LocalContractId (string) maxLength
            if(this.LocalContractId != null && this.LocalContractId.Length > 50)
            {
                // Exactly 50 characters pass and 51 fail, despite the "less than 50" wording.
                yield return new ValidationResult("Invalid value for LocalContractId, length must be less than 50.", new [] { "LocalContractId" });
            }

            // LocalPersonIdentificationCode (string) maxLength
            if(this.LocalPersonIdentificationCode != null && this.LocalPersonIdentificationCode.Length > 60)
            {
                // The maximum length is 60 characters inclusive. Null passes here even though the
                // constructor requires a value, because Validate does not repeat the required
                // check.
                yield return new ValidationResult("Invalid value for LocalPersonIdentificationCode, length must be less than 60.", new [] { "LocalPersonIdentificationCode" });
            }

            // TotalYearsOfExperience (double?) maximum
            if(this.TotalYearsOfExperience > (double?)999.9)
            {
                // A null TotalYearsOfExperience passes because lifted comparisons with null are
                // false. No check ties LeaExperience to TotalYearsOfExperience.
                yield return new ValidationResult("Invalid value for TotalYearsOfExperience, must be a value less than or equal to 999.9.", new [] { "TotalYearsOfExperience" });
            }

            // TotalYearsOfExperience (double?) minimum
            if(this.TotalYearsOfExperience < (double?)-999.9)
            {
                // Both ranges use the same inclusive bounds, -999.9 through 999.9.
                yield return new ValidationResult("Invalid value for TotalYearsOfExperience, must be a value greater than or equal to -999.9.", new [] { "TotalYearsOfExperience" });
            }

            // All failures are reported together; each check yields on its own and none stops the
            // ones after it.
            yield break;
        }
    }

}
