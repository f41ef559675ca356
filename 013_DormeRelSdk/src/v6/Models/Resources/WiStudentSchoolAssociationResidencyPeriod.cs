using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using DormeRel.Sdk.Client;
namespace DormeRel.Sdk.v6.Models.Resources {
    /// <summary>
    /// WiStudentSchoolAssociationResidencyPeriod
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationResidencyPeriod : IEquatable<WiStudentSchoolAssociationResidencyPeriod>, IValidatableObject {
        /// <summary>
        /// Json.NET deserializes through this constructor, so the required status and begin date
        /// are not enforced on incoming JSON.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationResidencyPeriod() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationResidencyPeriod" /> class.
        /// </summary>
        /// <param name="residencyStatusDescriptor">The fully qualified URI to the Residency Status descriptor. (required).</param>
        /// <param name="beginDate">To represent an instant in time to the nearest day, use this element. (required).</param>
        /// <param name="endDate">To represent an instant in time to the nearest day, use this element..</param>
        /// <param name="residentLocalEducationAgencyReference">Gets or Sets ResidentLocalEducationAgencyReference.</param>
        public WiStudentSchoolAssociationResidencyPeriod(string residencyStatusDescriptor = null, Nullable<DateTime> beginDate = default, Nullable<DateTime> endDate = default, RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = null) {

            // The status descriptor is checked first, so when both it and the begin date are
            // missing, the error names the descriptor.
            if (residencyStatusDescriptor == null) {
                throw new System.IO.InvalidDataException("residencyStatusDescriptor is a required property for WiStudentSchoolAssociationResidencyPeriod and cannot be null");
            }

            this.ResidencyStatusDescriptor = residencyStatusDescriptor;

            // The begin date is required, while the end date is optional. No check ensures the end
            // date falls on or after the begin date.
            if (beginDate == null) {
                throw new System.IO.InvalidDataException("beginDate is a required property for WiStudentSchoolAssociationResidencyPeriod and cannot be null");
            }

            // The dates are stored with their time part and Kind as given. Nothing here truncates
            // them to whole days.
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
        }

        /// <summary>
        /// The fully qualified URI to the Residency Status descriptor.
        /// </summary>
        /// <value>The fully qualified URI to the Residency Status descriptor.</value>
        [DataMember(Name = "residencyStatusDescriptor", EmitDefaultValue = false)]
        public string ResidencyStatusDescriptor { get; set; }

        /// <summary>
        /// To represent an instant in time to the nearest day, use this element.
        /// </summary>
        /// <value>To represent an instant in time to the nearest day, use this element.</value>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public Nullable<DateTime> BeginDate { get; set; }

        /// <summary>
        /// To represent an instant in time to the nearest day, use this element.
        /// </summary>
        /// <value>To represent an instant in time to the nearest day, use this element.</value>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public Nullable<DateTime> EndDate { get; set; }

        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name = "residentLocalEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationResidencyPeriod {\n");
            sb.Append("  ResidencyStatusDescriptor: ").Append(ResidencyStatusDescriptor).Append("\n");
            // Dates print in the current culture's default format, including the time part.
            sb.Append("  BeginDate: ").Append(BeginDate).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  ResidentLocalEducationAgencyReference: ").Append(ResidentLocalEducationAgencyReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as WiStudentSchoolAssociationResidencyPeriod);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationResidencyPeriod instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationResidencyPeriod to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationResidencyPeriod input) {
            if (input == null)
                return false;

            // DateTime equality compares ticks only and ignores Kind, so a local and a UTC value
            // with the same ticks count as equal. A time-of-day difference makes periods unequal.
            return
                (
                    this.ResidencyStatusDescriptor == input.ResidencyStatusDescriptor ||
                    (this.ResidencyStatusDescriptor != null &&
                     this.ResidencyStatusDescriptor.Equals(input.ResidencyStatusDescriptor))
                ) &&
                (
                    this.BeginDate == input.BeginDate ||
                    (this.BeginDate != null &&
                     this.BeginDate.Equals(input.BeginDate))
                ) &&
                (
                    this.EndDate == input.EndDate ||
                    (this.EndDate != null &&
                     this.EndDate.Equals(input.EndDate))
                ) &&
                (
                    this.ResidentLocalEducationAgencyReference == input.ResidentLocalEducationAgencyReference ||
                    (this.ResidentLocalEducationAgencyReference != null &&
                     this.ResidentLocalEducationAgencyReference.Equals(input.ResidentLocalEducationAgencyReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // Fields are mixed in declaration order from 41, and a null end date or agency
                // reference is skipped. With only the status and begin date set, the result is (41
                // * 59 + h1) * 59 + h2.
                int hashCode = 41;
                if (this.ResidencyStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.ResidencyStatusDescriptor.GetHashCode();
                if (this.BeginDate != null)
                    hashCode = hashCode * 59 + this.BeginDate.GetHashCode();
                if (this.EndDate != null)
                    hashCode = hashCode * 59 + this.EndDate.GetHashCode();
                if (this.ResidentLocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.ResidentLocalEducationAgencyReference.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // ResidencyStatusDescriptor (string) maxLength
            if (this.ResidencyStatusDescriptor != null && this.ResidencyStatusDescriptor.Length > 306) {
                // Lengths up to 306 pass. The dates and the agency reference get no checks from
                // this method.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ResidencyStatusDescriptor, length must be less than 306.", new[] { "ResidencyStatusDescriptor" });
            }

            yield break;
        }
    }
}
