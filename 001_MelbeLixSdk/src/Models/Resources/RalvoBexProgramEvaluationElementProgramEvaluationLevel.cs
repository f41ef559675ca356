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
    public class RalvoBexProgramEvaluationElementProgramEvaluationLevel :  IEquatable<RalvoBexProgramEvaluationElementProgramEvaluationLevel>, IValidatableObject
    { 

 
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationElementProgramEvaluationLevel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationElementProgramEvaluationLevel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationElementProgramEvaluationLevel" /> class.
        /// </summary>
        /// <param name="ratingLevelDescriptor">A rating descriptor that further describes the rating category. (required).</param>
/// <param name="maxNumericRating">maxNumericRating.</param>
/// <param name="minNumericRating">minNumericRating.</param>
        public RalvoBexProgramEvaluationElementProgramEvaluationLevel( string ratingLevelDescriptor= default(string), double? maxNumericRating= default(double?), double? minNumericRating= default(double?) )
        {
            // to ensure "ratingLevelDescriptor" is required (not null)
            if (ratingLevelDescriptor == null)
            {
                // InvalidDataException comes from System.IO. Only null is rejected here, so an
                // empty or whitespace descriptor is accepted and left for Validate, which checks
                // length only.
                throw new InvalidDataException("ratingLevelDescriptor is a required property for RalvoBexProgramEvaluationElementProgramEvaluationLevel and cannot be null");
            }
            else
            {
                // The protected parameterless constructor, which the JSON deserializer uses, skips
                // this check. The setter is public too, so a deserialized or later-modified
                // instance can still hold a null descriptor.
                this.RatingLevelDescriptor = ratingLevelDescriptor;
            }
            // The two bounds are optional and stored as given. Nothing compares them, so a minimum
            // above the maximum is accepted here and by Validate.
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
            // StringBuilder.Append writes nothing for a null string or an empty double?, so an
            // absent value shows as an empty text after its label rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationElementProgramEvaluationLevel {\n");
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
            // Only the DataMember properties are written, under their camel-case names. Because
            // EmitDefaultValue is false, a null property is left out of the JSON instead of being
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // A null argument or an object of another type becomes null through the as cast, so
            // both cases return false.
            return this.Equals(input as RalvoBexProgramEvaluationElementProgramEvaluationLevel);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationElementProgramEvaluationLevel instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationElementProgramEvaluationLevel to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationElementProgramEvaluationLevel input) {
            // This instance is never null here, so a null argument is never equal.
            if (input == null)
                return false;

            // Each term is true when both values are null or both hold equal values. Strings
            // compare ordinally and case-sensitively. For double?, Equals treats NaN as equal to
            // NaN, whereas == does not, so two NaN ratings still compare equal.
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
            // Null properties are skipped so that instances that are equal under Equals also get
            // equal hashes. With every property null the result is 41, and with one property whose
            // hash is h it is 41 * 59 + h = 2419 + h.
            unchecked { // Overflow is fine, just wrap
                int hashCode = 41;
                // All properties are mutable. Changing one after the object is stored in a
                // hash-based set or dictionary changes this value and loses the entry.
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
                        // The test is Length > 306, so exactly 306 characters passes. Every
                        // failing check yields its own result, so a caller sees all problems, not
                        // just the first.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RatingLevelDescriptor, length must be less than 306.", new [] { "RatingLevelDescriptor" });
                    }

                            // MaxNumericRating (double?) maximum
                    if(this.MaxNumericRating > (double?)999.999)
                    {
                        // Lifted comparisons with null are false, so an unset rating passes both
                        // bound checks. The bounds are inclusive: 999.999 and -999.999 are
                        // accepted.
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
                        // The minimum is checked against the same fixed range as the maximum,
                        // never against the maximum's value.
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
