using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicWeekKey
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexAcademicWeekKey : IEquatable<TrackedChangesRalvoBexAcademicWeekKey>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackedChangesRalvoBexAcademicWeekKey" /> class.
        /// </summary>
        /// <param name="weekIdentifier">A value to designate a grouping of instructional days that have instructional significance within the course of the school year, e.g. week in which a cycle day begins.</param>
        /// <param name="schoolId">schoolId.</param>
        public TrackedChangesRalvoBexAcademicWeekKey(string weekIdentifier = default(string), long? schoolId = default(long?))
        {
            // Both parts of the key are optional here, and the length limits are checked only in
            // Validate.
            this.WeekIdentifier = weekIdentifier;
            this.SchoolId = schoolId;
        }

        /// <summary>
        /// A value to designate a grouping of instructional days that have instructional significance within the course of the school year, e.g. week in which a cycle day begins.
        /// </summary>
        /// <value>A value to designate a grouping of instructional days that have instructional significance within the course of the school year, e.g. week in which a cycle day begins.</value>
        [DataMember(Name="weekIdentifier", EmitDefaultValue=false)]
        public string WeekIdentifier { get; set; }

        /// <summary>
        /// Gets or Sets SchoolId
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TrackedChangesRalvoBexAcademicWeekKey {\n");
            // A null WeekIdentifier or SchoolId prints as an empty value.
            sb.Append("  WeekIdentifier: ").Append(WeekIdentifier).Append("\n");
            sb.Append("  SchoolId: ").Append(SchoolId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Unset key parts are omitted from the JSON because of EmitDefaultValue=false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type compares as unequal.
            return this.Equals(input as TrackedChangesRalvoBexAcademicWeekKey);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TrackedChangesRalvoBexAcademicWeekKey input)
        {
            if (input == null)
            {
                return false;
            }
            // Both parts must match. WeekIdentifier is compared ordinally and case-sensitively,
            // and SchoolId by value.
            return 
                (
                    this.WeekIdentifier == input.WeekIdentifier ||
                    (this.WeekIdentifier != null &&
                    this.WeekIdentifier.Equals(input.WeekIdentifier))
                ) && 
                (
                    this.SchoolId == input.SchoolId ||
                    (this.SchoolId != null &&
                    this.SchoolId.Equals(input.SchoolId))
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
                // Mixes in WeekIdentifier before SchoolId. With both null the result is 41.
                int hash = 41;
                if (this.WeekIdentifier != null)
                    hash = hash * 59 + this.WeekIdentifier.GetHashCode();
                if (this.SchoolId != null)
                    hash = hash * 59 + this.SchoolId.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // WeekIdentifier (string) maxLength
            if(this.WeekIdentifier != null && this.WeekIdentifier.Length > 80)
            {
                // A null WeekIdentifier skips both checks. A length of exactly 80 passes and 81 is
                // reported.
                yield return new ValidationResult("Invalid value for WeekIdentifier, length must be less than 80.", new [] { "WeekIdentifier" });
            }

            // WeekIdentifier (string) minLength
            if(this.WeekIdentifier != null && this.WeekIdentifier.Length < 5)
            {
                // A length of exactly 5 passes and 4 is reported. An empty string fails here,
                // because only null is exempt.
                yield return new ValidationResult("Invalid value for WeekIdentifier, length must be greater than 5.", new [] { "WeekIdentifier" });
            }
        }
    }
}
