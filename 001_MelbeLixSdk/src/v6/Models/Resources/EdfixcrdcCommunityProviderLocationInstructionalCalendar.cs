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
    /// The school year designator with its associated instructional days and vacation days.
    /// </summary>
	[DataContract]
    public class EdfixcrdcCommunityProviderLocationInstructionalCalendar : IEquatable<EdfixcrdcCommunityProviderLocationInstructionalCalendar>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcCommunityProviderLocationInstructionalCalendar" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected EdfixcrdcCommunityProviderLocationInstructionalCalendar() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcCommunityProviderLocationInstructionalCalendar" /> class.
        /// </summary>
        /// <param name="beginDate">The month and day when this school year begins. (required).</param>
        /// <param name="endDate">The month and day when this school year ends. (required).</param>
        /// <param name="totalInstructionalDaysPerYear">The total number of instructional days currently planned to be conducted per year in the school during this school year. (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        public EdfixcrdcCommunityProviderLocationInstructionalCalendar(DateTime? beginDate = null, DateTime? endDate = null, int? totalInstructionalDaysPerYear = null, RalvoBexSchoolYearTypeReference schoolYearTypeReference = null)
        {
            // to ensure "beginDate" is required (not null)
            if (beginDate == null) {
                // Construction in code cannot skip a begin date. The protected parameterless
                // constructor is reserved for the JSON deserializer, so instances read from JSON
                // bypass these null checks.
                throw new InvalidDataException("beginDate is a required property for EdfixcrdcCommunityProviderLocationInstructionalCalendar and cannot be null");
            }
            else
            {
                this.BeginDate = beginDate;
            }
            // to ensure "endDate" is required (not null)
            if (endDate == null) {
                // Only null is rejected. Nothing here or in Validate checks that EndDate falls
                // after BeginDate.
                throw new InvalidDataException("endDate is a required property for EdfixcrdcCommunityProviderLocationInstructionalCalendar and cannot be null");
            }
            else
            {
                this.EndDate = endDate;
            }
            // to ensure "totalInstructionalDaysPerYear" is required (not null)
            if (totalInstructionalDaysPerYear == null) {
                // Zero and negative day counts pass, because the only check is for null.
                throw new InvalidDataException("totalInstructionalDaysPerYear is a required property for EdfixcrdcCommunityProviderLocationInstructionalCalendar and cannot be null");
            }
            else
            {
                this.TotalInstructionalDaysPerYear = totalInstructionalDaysPerYear;
            }
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null) {
                // The reference object is stored as given. Its own contents are not checked here.
                throw new InvalidDataException("schoolYearTypeReference is a required property for EdfixcrdcCommunityProviderLocationInstructionalCalendar and cannot be null");
            }
            else
            {
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
        }

        /// <summary>
        /// The month and day when this school year begins.
        /// </summary>
        /// <value>The month and day when this school year begins.</value>
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// The month and day when this school year ends.
        /// </summary>
        /// <value>The month and day when this school year ends.</value>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The total number of instructional days currently planned to be conducted per year in the school during this school year.
        /// </summary>
        /// <value>The total number of instructional days currently planned to be conducted per year in the school during this school year.</value>
        [DataMember(Name="totalInstructionalDaysPerYear", EmitDefaultValue=false)]
        public int? TotalInstructionalDaysPerYear { get; set; }

        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcCommunityProviderLocationInstructionalCalendar {\n");
            // A null nullable appends nothing, so a missing value shows as an empty label rather
            // than the word null.
            sb.Append("  BeginDate: ").Append(BeginDate).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  TotalInstructionalDaysPerYear: ").Append(TotalInstructionalDaysPerYear).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            // Newtonsoft honours DataMember EmitDefaultValue=false, so null properties are left
            // out of the JSON instead of being written as null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcCommunityProviderLocationInstructionalCalendar);
        }

        /// <summary>
        /// Returns true if EdfixcrdcCommunityProviderLocationInstructionalCalendar instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcCommunityProviderLocationInstructionalCalendar to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcCommunityProviderLocationInstructionalCalendar input)
        {
            if (input == null)
                return false;

            // Each clause treats two nulls as equal through ==. Otherwise it defers to the
            // member's Equals, so the result for SchoolYearTypeReference depends on how that type
            // defines equality.
            return 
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
                    this.TotalInstructionalDaysPerYear == input.TotalInstructionalDaysPerYear ||
                    (this.TotalInstructionalDaysPerYear != null &&
                    this.TotalInstructionalDaysPerYear.Equals(input.TotalInstructionalDaysPerYear))
                ) && 
                (
                    this.SchoolYearTypeReference == input.SchoolYearTypeReference ||
                    (this.SchoolYearTypeReference != null &&
                    this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Unchecked lets the repeated multiply wrap instead of throwing when the build enables
            // overflow checking.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null field multiplies the running value by 59 and adds its own hash.
                // For example, one field hashing to 7 gives 41*59+7 = 2426. Null fields are
                // skipped and add nothing.
                int hashCode = 41;
                if (this.BeginDate != null)
                    hashCode = hashCode * 59 + this.BeginDate.GetHashCode();
                if (this.EndDate != null)
                    hashCode = hashCode * 59 + this.EndDate.GetHashCode();
                if (this.TotalInstructionalDaysPerYear != null)
                    hashCode = hashCode * 59 + this.TotalInstructionalDaysPerYear.GetHashCode();
                if (this.SchoolYearTypeReference != null)
                    hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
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
            // This type declares no length or range rules, so Validate always yields no results.
            yield break;
        }
    }
}
