using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    ///  This entity allows a learning standards with the exception of competency objective and competency level to be associated with an objective assessment. Parent entity: ObjectiveAssessment
    /// </summary>
    [DataContract]
    public class RalvoBexObjectiveAssessmentLearningStandard :  IEquatable<RalvoBexObjectiveAssessmentLearningStandard>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexObjectiveAssessmentLearningStandard" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexObjectiveAssessmentLearningStandard() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexObjectiveAssessmentLearningStandard" /> class.
        /// </summary>
        /// <param name="learningStandardReference">learningStandardReference (required).</param>
        public RalvoBexObjectiveAssessmentLearningStandard(RalvoBexLearningStandardReference learningStandardReference = null)
        {
            // to ensure "learningStandardReference" is required (not null)
            if (learningStandardReference == null)
            {
                // Callers guarding against a missing standard must catch InvalidDataException.
                // Deserialization goes through the protected constructor and never reaches this
                // check, so null can still arrive from JSON.
                throw new InvalidDataException("learningStandardReference is a required property for RalvoBexObjectiveAssessmentLearningStandard and cannot be null");
            }
            else
            {
                // LearningStandardReference has a public setter and can be set to null after
                // construction. The check covers only this path.
                this.LearningStandardReference = learningStandardReference;
            }
        }

        /// <summary>
        /// Gets or Sets LearningStandardReference
        /// </summary>
        [DataMember(Name="learningStandardReference", EmitDefaultValue=false)]
        public RalvoBexLearningStandardReference LearningStandardReference { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexObjectiveAssessmentLearningStandard {\n");
            // Append(object) writes nothing for null, so a missing reference shows as an empty
            // value.
            sb.Append("  LearningStandardReference: ").Append(LearningStandardReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The DataMember name sets the JSON key. A null reference is omitted because
            // EmitDefaultValue is false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An input of a non-matching type, or null, becomes null through the cast and returns
            // false.
            return this.Equals(input as RalvoBexObjectiveAssessmentLearningStandard);
        }

        /// <summary>
        /// Returns true if RalvoBexObjectiveAssessmentLearningStandard instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexObjectiveAssessmentLearningStandard to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexObjectiveAssessmentLearningStandard input)
        {
            if (input == null)
                return false;

            // The == check treats two null references as equal. Otherwise
            // LearningStandardReference.Equals decides.
            return 
                (
                    this.LearningStandardReference == input.LearningStandardReference ||
                    (this.LearningStandardReference != null &&
                    this.LearningStandardReference.Equals(input.LearningStandardReference))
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
                var hashCode = 41;

                if (this.LearningStandardReference != null)
                {
                    // Null leaves the seed 41, and a reference hashing to 3 gives 41 * 59 + 3 =
                    // 2422. Equal objects hash alike only while the reference type's Equals and
                    // GetHashCode agree.
                    hashCode = hashCode * 59 + this.LearningStandardReference.GetHashCode();
                }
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
            // Returns no results, so validation never flags a null reference.
            yield break;
        }
    }

}
