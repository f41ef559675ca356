namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// WiGraduationPlanExtension
    /// </summary>
    [DataContract]
    public partial class WiGraduationPlanExtension : IEquatable<WiGraduationPlanExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiGraduationPlanExtension class.
        /// </summary>
        /// <param name="civicsExam">True if the student is required to pass a civics exam to graduate..</param>
        /// <param name="communityService">Indicates the minimum number of community service hours that public school students must have before graduating high school. If provided, this number must be greater than 0..</param>
        /// <param name="miscellaneousRequiredCredits">miscellaneousRequiredCredits.</param>
        /// <param name="nonHsHealthEducationCredits">The number of credits required in health education. Do not include health credits earned by students in high school..</param>
        [JsonConstructorAttribute]
        protected WiGraduationPlanExtension() { }

        /// <summary>
        /// Three of the four values are mandatory despite their null defaults, so calling with no
        /// arguments throws. Json.NET goes through the protected constructor and bypasses these
        /// checks.
        /// </summary>
        public WiGraduationPlanExtension(bool? civicsExam = default, double? communityService = default, string miscellaneousRequiredCredits = default, double? nonHsHealthEducationCredits = default)
        {
            // The checks run in a fixed order, so when several values are null the exception
            // always names civicsExam first.
            if (civicsExam == null)
                throw new InvalidDataException("civicsExam is a required property for WiGraduationPlanExtension and cannot be null");
            else
                CivicsExam = civicsExam;

            // Only null is rejected. The field's description asks for a value greater than 0, but
            // zero and negative numbers are accepted here and also pass Validate.
            if (communityService == null)
                throw new InvalidDataException("communityService is a required property for WiGraduationPlanExtension and cannot be null");
            else
                CommunityService = communityService;

            // Like communityService, only null is rejected; any numeric value, including zero or
            // NaN, is stored.
            if (nonHsHealthEducationCredits == null)
                throw new InvalidDataException("nonHsHealthEducationCredits is a required property for WiGraduationPlanExtension and cannot be null");
            else
                NonHsHealthEducationCredits = nonHsHealthEducationCredits;
            // This is the one optional value, and it is assigned only after all three checks have
            // passed.
            MiscellaneousRequiredCredits = miscellaneousRequiredCredits;
        }
        
        /// <summary>
        /// True if the student is required to pass a civics exam to graduate.
        /// </summary>
        /// <value>True if the student is required to pass a civics exam to graduate.</value>
        [DataMember(Name="civicsExam", EmitDefaultValue=false)]
        public bool? CivicsExam { get; set; }

        /// <summary>
        /// Indicates the minimum number of community service hours that public school students must have before graduating high school. If provided, this number must be greater than 0.
        /// </summary>
        /// <value>Indicates the minimum number of community service hours that public school students must have before graduating high school. If provided, this number must be greater than 0.</value>
        [DataMember(Name="communityService", EmitDefaultValue=false)]
        public double? CommunityService { get; set; }

        /// <summary>
        /// Gets or Sets MiscellaneousRequiredCredits
        /// </summary>
        [DataMember(Name="miscellaneousRequiredCredits", EmitDefaultValue=false)]
        public string MiscellaneousRequiredCredits { get; set; }

        /// <summary>
        /// The number of credits required in health education. Do not include health credits earned by students in high school.
        /// </summary>
        /// <value>The number of credits required in health education. Do not include health credits earned by students in high school.</value>
        [DataMember(Name="nonHsHealthEducationCredits", EmitDefaultValue=false)]
        public double? NonHsHealthEducationCredits { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiGraduationPlanExtension {\n");
            sb.Append("  CivicsExam: ").Append(CivicsExam).Append("\n");
            // A double? prints with the current culture's number format, so the decimal separator
            // can vary.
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
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiGraduationPlanExtension);
        }

        /// <summary>
        /// Returns true if WiGraduationPlanExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiGraduationPlanExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiGraduationPlanExtension input)
        {
            if (input == null)
                return false;

            // All four fields must match. NaN in a double? compares equal to NaN through Equals
            // but not through ==, so the second branch decides that case.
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
            unchecked // Overflow is fine, just wrap
            {
                // Fields fold in declaration order as hash * 59 + h. With only CivicsExam set, the
                // result is 2419 + its hash.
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // MiscellaneousRequiredCredits (string) maxLength
            if(this.MiscellaneousRequiredCredits != null && this.MiscellaneousRequiredCredits.Length > 900)
            {
                // Only this string has a length limit, and it is inclusive: 900 characters pass
                // and 901 yield this result. Numeric ranges are not checked.
                yield return new ValidationResult("Invalid value for MiscellaneousRequiredCredits, length must be less than 900.", new [] { "MiscellaneousRequiredCredits" });
            }

        }
    }
}
