using System;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{ 
    /// <summary>
    /// WiStudentSchoolAssociationResidencyPeriod
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationResidencyPeriod : IEquatable<WiStudentSchoolAssociationResidencyPeriod>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationResidencyPeriod" /> class.
        /// </summary>
        /// <param name="residencyStatusDescriptor">residencyStatusDescriptor (required).</param>
        /// <param name="beginDate">beginDate (required).</param>
        /// <param name="endDate">endDate.</param>
        /// <param name="residentLocalEducationAgencyReference">residentLocalEducationAgencyReference.</param>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationResidencyPeriod() { }
        /// <summary>
        /// The descriptor and beginDate must not be null. endDate and the agency reference may be
        /// left null.
        /// </summary>
        public WiStudentSchoolAssociationResidencyPeriod(string residencyStatusDescriptor = default(string), DateTime? beginDate = default(DateTime?), DateTime? endDate = default(DateTime?), RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference))
        {
            // to ensure "residencyStatusDescriptor" is required (not null)
            if (residencyStatusDescriptor == null)
            {
                // Throwing here stops construction before any field is set.
                throw new InvalidDataException("residencyStatusDescriptor is a required property for WiStudentSchoolAssociationResidencyPeriod and cannot be null");
            }
            else
            {
                this.ResidencyStatusDescriptor = residencyStatusDescriptor;
            }
            // to ensure "beginDate" is required (not null)
            if (beginDate == null)
            {
                // A null beginDate is rejected with the same exception type, after the descriptor
                // has already been stored on the instance that is being abandoned.
                throw new InvalidDataException("beginDate is a required property for WiStudentSchoolAssociationResidencyPeriod and cannot be null");
            }
            else
            {
                this.BeginDate = beginDate;
            }
            // endDate is accepted as given. This constructor does not compare it with beginDate.
            this.EndDate = endDate;
            this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
        }
        
        /// <summary>
        /// Gets or Sets ResidencyStatusDescriptor
        /// </summary>
        [DataMember(Name="residencyStatusDescriptor", EmitDefaultValue=false)]
        public string ResidencyStatusDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets BeginDate
        /// </summary>
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }
        /// <summary>
        /// Gets or Sets EndDate
        /// </summary>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="residentLocalEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationResidencyPeriod {\n");
            sb.Append("  ResidencyStatusDescriptor: ").Append(ResidencyStatusDescriptor).Append("\n");
            // Appending a DateTime? formats it with the current culture, so this text can differ
            // between machines. A null date appends nothing.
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
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiStudentSchoolAssociationResidencyPeriod);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationResidencyPeriod instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationResidencyPeriod to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationResidencyPeriod input)
        {
            if (input == null)
                return false;

            // DateTime equality compares ticks only, so two dates with the same ticks but a
            // different Kind still count as equal.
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
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ResidencyStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.ResidencyStatusDescriptor.GetHashCode();
                // The Nullable hash of a DateTime is the DateTime hash, so it depends on the ticks
                // only.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
          // Only the descriptor length is checked, with a limit of 306 characters inclusive and
          // nulls skipped. The dates and the reference are not validated here.
          if (this.ResidencyStatusDescriptor != null && this.ResidencyStatusDescriptor.Length > 306)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ResidencyStatusDescriptor, length must be less than 306.", new [] { "ResidencyStatusDescriptor" });
          }

            yield break;
        }
    }
}
