using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources {
/// <summary>
/// Operational rating categories during an evaluation rating at the program level.
/// </summary>
        [DataContract]
    public class RalvoBexProgramEvaluationLevel :  IEquatable<RalvoBexProgramEvaluationLevel>, IValidatableObject
    { 

 
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationLevel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationLevel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationLevel" /> class.
        /// </summary>
        /// <param name="ratingLevelDescriptor">A rating descriptor that further describes the rating category. (required).</param>
/// <param name="maxNumericRating">maxNumericRating.</param>
/// <param name="minNumericRating">minNumericRating.</param>
        public RalvoBexProgramEvaluationLevel( string ratingLevelDescriptor= default(string), double? maxNumericRating= default(double?), double? minNumericRating= default(double?) )
        {
            // to ensure "ratingLevelDescriptor" is required (not null)
            if (ratingLevelDescriptor == null)
            {
                // InvalidDataException is from System.IO. An empty descriptor is accepted, and
                // only null is refused.
                throw new InvalidDataException("ratingLevelDescriptor is a required property for RalvoBexProgramEvaluationLevel and cannot be null");
            }
            else
            {
                // The protected constructor used for JSON deserialization bypasses this check, and
                // the public setter allows null later.
                this.RatingLevelDescriptor = ratingLevelDescriptor;
            }
            // Either bound may be null. The two are not compared with each other, so a minimum
            // greater than the maximum is kept.
            this.MaxNumericRating = maxNumericRating;
            this.MinNumericRating = minNumericRating;
         }
        
        /// <summary>
            /// A rating descriptor that further describes the rating category.
            /// </summary>
            /// <value>A rating descriptor that further describes the rating category.</value>
            [DataMember(Name="ratingLevelDescriptor", EmitDefaultValue=false)]
            public string RatingLevelDescriptor { get; set; }
                
        /// <summary>
            /// The maximum rating that could have been achieved on the evaluation component. Should only be completed if \&quot;AchievedLevel\&quot; is reported as Numeric.
            /// </summary>
            /// <value>The maximum rating that could have been achieved on the evaluation component. Should only be completed if \&quot;AchievedLevel\&quot; is reported as Numeric.</value>
            [DataMember(Name="maxNumericRating", EmitDefaultValue=false)]
            public double? MaxNumericRating { get; set; }
                
        /// <summary>
            /// The minimum rating that could have been achieved on the evaluation component. Should only be completed if \&quot;AchievedLevel\&quot; is reported as Numeric.
            /// </summary>
            /// <value>The minimum rating that could have been achieved on the evaluation component. Should only be completed if \&quot;AchievedLevel\&quot; is reported as Numeric.</value>
            [DataMember(Name="minNumericRating", EmitDefaultValue=false)]
            public double? MinNumericRating { get; set; }
        
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null values append nothing, so a missing field prints as an empty value after its
            // label.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationLevel {\n");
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
        public virtual string ToJson() {
            // Because EmitDefaultValue is false, null properties are omitted from the JSON rather
            // than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // A null argument or another type becomes null through the as cast and yields false.
            return this.Equals(input as RalvoBexProgramEvaluationLevel);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationLevel instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationLevel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationLevel input) {
            if (input == null)
                return false;

            // Two nulls count as equal through ==. The Equals call on double? also treats NaN as
            // equal to NaN. Descriptor comparison is ordinal and case-sensitive.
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
        public override int GetHashCode() {
            // Null properties add nothing, which keeps equal instances on equal hashes. For
            // example, an instance with every property null hashes to 41.
            unchecked { // Overflow is fine, just wrap
                int hashCode = 41;
                // The properties are mutable, so changing one while the object is a key in a
                // hash-based collection makes it unreachable.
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
        /// To validate all properties of the instanced object
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
                            // RatingLevelDescriptor (string) maxLength
                    if(this.RatingLevelDescriptor != null && this.RatingLevelDescriptor.Length > 306)
                    {
                        // The limit is inclusive: 306 characters passes and 307 fails.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RatingLevelDescriptor, length must be less than 306.", new [] { "RatingLevelDescriptor" });
                    }

                            // MaxNumericRating (double?) maximum
                    if(this.MaxNumericRating > (double?)999.999)
                    {
                        // A null rating compares false against both bounds and passes. Values of
                        // exactly 999.999 or -999.999 are accepted.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxNumericRating, must be a value less than or equal to 999.999.", new [] { "MaxNumericRating" });
                    }
                            // MaxNumericRating (double?) minimum
                    if(this.MaxNumericRating < (double?)-999.999)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MaxNumericRating, must be a value greater than or equal to -999.999.", new [] { "MaxNumericRating" });
                    }

                            // MinNumericRating (double?) maximum
                    if(this.MinNumericRating > (double?)999.999)
                    {
                        // Both bounds share the fixed range of -999.999 to 999.999. No check ties
                        // the minimum to the maximum.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MinNumericRating, must be a value less than or equal to 999.999.", new [] { "MinNumericRating" });
                    }
                            // MinNumericRating (double?) minimum
                    if(this.MinNumericRating < (double?)-999.999)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for MinNumericRating, must be a value greater than or equal to -999.999.", new [] { "MinNumericRating" });
                    }
        }
    }
}
