using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WiGraduationPlanExtension
    /// </summary>
    [DataContract]
    public class WiGraduationPlanExtension : IEquatable<WiGraduationPlanExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiGraduationPlanExtension" /> class.
        /// </summary>
        /// <param name="civicsExam">An indicator of whether a civics exam is required..</param>
        /// <param name="communityService">The number of community service hours required for the graduation plan in hours..</param>
        /// <param name="miscellaneousRequiredCredits">A miscellaneous set of required credits for the graduation plan..</param>
        /// <param name="nonHsHealthEducationCredits">The non-high school health education credits required for the graduation plan..</param>
        [JsonConstructorAttribute]
        protected WiGraduationPlanExtension() { }
        /// <summary>
        /// Only this constructor enforces the three required values. Json.NET uses the protected
        /// parameterless constructor, so deserialized instances may hold nulls.
        /// </summary>
        public WiGraduationPlanExtension(bool? civicsExam = default, double? communityService = default, string miscellaneousRequiredCredits = default, double? nonHsHealthEducationCredits = default)
        {
            // to ensure "civicsExam" is required (not null)
            if (civicsExam == null) {
                // Any null required argument throws InvalidDataException, and no instance is
                // returned. The checks run in the order civicsExam, communityService, then
                // nonHsHealthEducationCredits.
                throw new InvalidDataException("civicsExam is a required property for WiGraduationPlanExtension and cannot be null");
            } else {
                this.CivicsExam = civicsExam;
            }
            // to ensure "communityService" is required (not null)
            if (communityService == null) {
                throw new InvalidDataException("communityService is a required property for WiGraduationPlanExtension and cannot be null");
            } else {
                this.CommunityService = communityService;
            }
            // to ensure "nonHsHealthEducationCredits" is required (not null)
            if (nonHsHealthEducationCredits == null) {
                throw new InvalidDataException("nonHsHealthEducationCredits is a required property for WiGraduationPlanExtension and cannot be null");
            } else {
                this.NonHsHealthEducationCredits = nonHsHealthEducationCredits;
            }
            // The miscellaneous credits are optional, so null is stored without complaint and the
            // assignment is placed after the required checks.
            this.MiscellaneousRequiredCredits = miscellaneousRequiredCredits;
        }
        
        /// <summary>
        /// An indicator of whether a civics exam is required.
        /// </summary>
        /// <value>An indicator of whether a civics exam is required.</value>
        [DataMember(Name="civicsExam", EmitDefaultValue=false)]
        public bool? CivicsExam { get; set; }

        /// <summary>
        /// The number of community service hours required for the graduation plan in hours.
        /// </summary>
        /// <value>The number of community service hours required for the graduation plan in hours.</value>
        [DataMember(Name="communityService", EmitDefaultValue=false)]
        public double? CommunityService { get; set; }

        /// <summary>
        /// A miscellaneous set of required credits for the graduation plan.
        /// </summary>
        /// <value>A miscellaneous set of required credits for the graduation plan.</value>
        [DataMember(Name="miscellaneousRequiredCredits", EmitDefaultValue=false)]
        public string MiscellaneousRequiredCredits { get; set; }

        /// <summary>
        /// The non-high school health education credits required for the graduation plan.
        /// </summary>
        /// <value>The non-high school health education credits required for the graduation plan.</value>
        [DataMember(Name="nonHsHealthEducationCredits", EmitDefaultValue=false)]
        public double? NonHsHealthEducationCredits { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The doubles print with the current culture, so the decimal separator may differ by
            // locale.
            var sb = new StringBuilder();
            sb.Append("class WiGraduationPlanExtension {\n");
            sb.Append("  CivicsExam: ").Append(CivicsExam).Append("\n");
            sb.Append("  CommunityService: ").Append(CommunityService).Append("\n");
            sb.Append("  MiscellaneousRequiredCredits: ").Append(MiscellaneousRequiredCredits).Append("\n");
            sb.Append("  NonHsHealthEducationCredits: ").Append(NonHsHealthEducationCredits).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null properties are left out. A false CivicsExam and zero values are still written,
            // since they are not null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of another type, gives false.
            return this.Equals(input as WiGraduationPlanExtension);
        }

        /// <summary>
        /// Returns true if WiGraduationPlanExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiGraduationPlanExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiGraduationPlanExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Doubles are compared exactly, so 0.1 + 0.2 does not match 0.3. All four properties
            // must match.
            return 
                (
                    this.CivicsExam == input.CivicsExam ||
                    (this.CivicsExam != null &&
                    this.CivicsExam.Equals(input.CivicsExam))
                ) && 
                (
                    this.CommunityService == input.CommunityService ||
                    (this.CommunityService != null &&
                    this.CommunityService.Equals(input.CommunityService))
                ) && 
                (
                    this.MiscellaneousRequiredCredits == input.MiscellaneousRequiredCredits ||
                    (this.MiscellaneousRequiredCredits != null &&
                    this.MiscellaneousRequiredCredits.Equals(input.MiscellaneousRequiredCredits))
                ) && 
                (
                    this.NonHsHealthEducationCredits == input.NonHsHealthEducationCredits ||
                    (this.NonHsHealthEducationCredits != null &&
                    this.NonHsHealthEducationCredits.Equals(input.NonHsHealthEducationCredits))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic wraps past int.MaxValue instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null property adds hash * 59 + h. With only
                // CivicsExam set, the result is 2419 + its hash.
                int hashCode = 41;
                if (this.CivicsExam != null)
                    hashCode = hashCode * 59 + this.CivicsExam.GetHashCode();
                if (this.CommunityService != null)
                    hashCode = hashCode * 59 + this.CommunityService.GetHashCode();
                if (this.MiscellaneousRequiredCredits != null)
                    hashCode = hashCode * 59 + this.MiscellaneousRequiredCredits.GetHashCode();
                if (this.NonHsHealthEducationCredits != null)
                    hashCode = hashCode * 59 + this.NonHsHealthEducationCredits.GetHashCode();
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
            // CommunityService (double?) maximum
            if (this.CommunityService > (double?)999.99)
            {
                // A null value passes, because a lifted comparison with null is false. A value of
                // exactly 999.99 is allowed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CommunityService, must be a value less than or equal to 999.99.", new [] { "CommunityService" });
            }

            // CommunityService (double?) minimum
            if (this.CommunityService < (double?)0.0)
            {
                // Negative hours are reported, and 0.0 itself is allowed. Every failed check
                // yields its own result, so several can appear together.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CommunityService, must be a value greater than or equal to 0.0.", new [] { "CommunityService" });
            }

            // MiscellaneousRequiredCredits (string) maxLength
            if (this.MiscellaneousRequiredCredits != null && this.MiscellaneousRequiredCredits.Length > 900)
            {
                // Only lengths above 900 are reported, so exactly 900 characters passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MiscellaneousRequiredCredits, length must be less than 900.", new [] { "MiscellaneousRequiredCredits" });
            }

            // NonHsHealthEducationCredits (double?) maximum
            if (this.NonHsHealthEducationCredits > (double?)999999.999)
            {
                // The bound is inclusive at 999999.999, and a null value skips the check.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NonHsHealthEducationCredits, must be a value less than or equal to 999999.999.", new [] { "NonHsHealthEducationCredits" });
            }

            // NonHsHealthEducationCredits (double?) minimum
            if (this.NonHsHealthEducationCredits < (double?)0.0)
            {
                // Values below zero are reported, and zero is allowed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for NonHsHealthEducationCredits, must be a value greater than or equal to 0.0.", new [] { "NonHsHealthEducationCredits" });
            }

            // Validation ends once every check has run, so the caller receives all violations, not
            // just the first.
            yield break;
        }
    }

}
