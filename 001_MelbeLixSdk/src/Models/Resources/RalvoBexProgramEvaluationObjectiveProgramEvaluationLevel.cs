using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// One rating level within an objective. Only the descriptor is required, and only the public
    /// constructor enforces that.
    /// </summary>
    [DataContract]
        public class RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel : IEquatable<RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel>, IValidatableObject
        {
        /// <summary>
        /// Deserialization goes through here, skipping the descriptor null check.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel" /> class.
        /// </summary>
        /// <param name="ratingLevelDescriptor">ratingLevelDescriptor. (required).</param>
        /// <param name="maxNumericRating">maxNumericRating.</param>
        /// <param name="minNumericRating">minNumericRating.</param>
        public RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel(string ratingLevelDescriptor = default(string), double? maxNumericRating = default(double?), double? minNumericRating = default(double?))
        {
            // to ensure "ratingLevelDescriptor" is required (not null)
            if (ratingLevelDescriptor == null)
            {
                // Throws before any assignment, so a failed call never hands out an instance.
                throw new InvalidDataException("ratingLevelDescriptor is a required property for RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel and cannot be null");
            }
            else
            {
                this.RatingLevelDescriptor = ratingLevelDescriptor;
            }
            // The ratings are stored without checks. The ±999.999 range is applied only in
            // Validate, and min is never compared with max.
            this.MaxNumericRating = maxNumericRating;
            this.MinNumericRating = minNumericRating;
        }
        
        /// <summary>
        /// Gets or Sets RatingLevelDescriptor
        /// </summary>
        [DataMember(Name="ratingLevelDescriptor", EmitDefaultValue=false)]
        public string RatingLevelDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets MaxNumericRating
        /// </summary>
        [DataMember(Name="maxNumericRating", EmitDefaultValue=false)]
        public double? MaxNumericRating { get; set; }

        /// <summary>
        /// Gets or Sets MinNumericRating
        /// </summary>
        [DataMember(Name="minNumericRating", EmitDefaultValue=false)]
        public double? MinNumericRating { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Debug text. Null ratings print as empty after the label.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel {\n");
            sb.Append("  RatingLevelDescriptor: ").Append(RatingLevelDescriptor).Append("\n");
            sb.Append("  MaxNumericRating: ").Append(MaxNumericRating).Append("\n");
            sb.Append("  MinNumericRating: ").Append(MinNumericRating).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null ratings are omitted from the JSON because of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-level objects and null become null through "as" and compare unequal.
            return this.Equals(input as RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel input)
        {
            if (input == null)
                return false;

            // Comparison is by value on all three fields. Objectives use it through SequenceEqual
            // to compare their level lists, so changing it changes objective equality too.
            return 
                (
                    this.RatingLevelDescriptor == input.RatingLevelDescriptor ||
                    (this.RatingLevelDescriptor != null &&
                    this.RatingLevelDescriptor.Equals(input.RatingLevelDescriptor))
                ) && 
                (
                    this.MaxNumericRating == input.MaxNumericRating ||
                    (this.MaxNumericRating != null &&
                    this.MaxNumericRating.Equals(input.MaxNumericRating))
                ) && 
                (
                    this.MinNumericRating == input.MinNumericRating ||
                    (this.MinNumericRating != null &&
                    this.MinNumericRating.Equals(input.MinNumericRating))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping overflow is intended. Equal values give equal hashes, since Equals and the
            // hash use the same three fields.
            unchecked // Overflow is fine, just wrap
            {
                // A level with no descriptor and no ratings hashes to 41.
                int hashCode = 41;
                if (this.RatingLevelDescriptor != null)
                    hashCode = hashCode * 59 + this.RatingLevelDescriptor.GetHashCode();
                if (this.MaxNumericRating != null)
                    hashCode = hashCode * 59 + this.MaxNumericRating.GetHashCode();
                if (this.MinNumericRating != null)
                    hashCode = hashCode * 59 + this.MinNumericRating.GetHashCode();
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
            // RatingLevelDescriptor (string) maxLength
            if(this.RatingLevelDescriptor != null && this.RatingLevelDescriptor.Length > 306)
            {
                // Length 306 itself passes, since only lengths over 306 fail.
                yield return new ValidationResult("Invalid value for RatingLevelDescriptor, length must be less than 306.", new [] { "RatingLevelDescriptor" });
            }

            // MaxNumericRating (double?) maximum
            if(this.MaxNumericRating > (double?)999.999)
            {
                yield return new ValidationResult("Invalid value for MaxNumericRating, must be a value less than or equal to 999.999.", new [] { "MaxNumericRating" });
            }

            // MaxNumericRating (double?) minimum
            if(this.MaxNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for MaxNumericRating, must be a value greater than or equal to -999.999.", new [] { "MaxNumericRating" });
            }

            // MinNumericRating (double?) maximum
            if(this.MinNumericRating > (double?)999.999)
            {
                yield return new ValidationResult("Invalid value for MinNumericRating, must be a value less than or equal to 999.999.", new [] { "MinNumericRating" });
            }

            // MinNumericRating (double?) minimum
            if(this.MinNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for MinNumericRating, must be a value greater than or equal to -999.999.", new [] { "MinNumericRating" });
            }

            // An empty result sequence means the level is valid.
            yield break;
        }
    }

}
