using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Models.Resources
{ 
    /// <summary>
    /// Holds one dose date of a required immunization. Lists of these are compared element by
    /// element through Equals below.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentHealthRequiredImmunizationDate : IEquatable<RalvoBexStudentHealthRequiredImmunizationDate>, IValidatableObject
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, so an instance read from JSON can
        /// carry a null ImmunizationDate even though the public constructor rejects null.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentHealthRequiredImmunizationDate() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentHealthRequiredImmunizationDate" /> class.
        /// </summary>
        /// <param name="immunizationDate"> (required).</param>
        public RalvoBexStudentHealthRequiredImmunizationDate(DateTime? immunizationDate = null)
        {
            // to ensure "immunizationDate" is required (not null)
            if (immunizationDate == null)
            {
                throw new InvalidDataException("immunizationDate is a required property for RalvoBexStudentHealthRequiredImmunizationDate and cannot be null");
            }
            else
            {
                this.ImmunizationDate = immunizationDate;
            }
        }
        
        /// <summary>
        /// Gets or Sets ImmunizationDate
        /// </summary>
        [DataMember(Name="immunizationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ImmunizationDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentHealthRequiredImmunizationDate {\n");
            // A null date appends nothing. A set date is formatted with the current thread
            // culture, so this text can differ between machines.
            sb.Append("  ImmunizationDate: ").Append(ImmunizationDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as RalvoBexStudentHealthRequiredImmunizationDate);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentHealthRequiredImmunizationDate instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentHealthRequiredImmunizationDate to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentHealthRequiredImmunizationDate input)
        {
            if (input == null)
                return false;

            // DateTime equality compares ticks only, so two dates with the same value but a
            // different Kind count as equal. Null equals only null.
            return 
            (
                this.ImmunizationDate == input.ImmunizationDate ||
                (this.ImmunizationDate != null &&
                this.ImmunizationDate.Equals(input.ImmunizationDate))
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
                // With a null date the result is 41; otherwise it is 41 * 59 = 2419 plus the
                // date's hash, wrapping on overflow.
                int hashCode = 41;
                if (this.ImmunizationDate != null)
                {
                    hashCode = (hashCode * 59) + this.ImmunizationDate.GetHashCode();
                }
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
            // No field limits apply here, and a null date is not reported.
            yield break;
        }
    }
}
