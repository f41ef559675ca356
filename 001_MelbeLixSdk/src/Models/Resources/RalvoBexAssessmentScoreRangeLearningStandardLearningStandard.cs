using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// Data that provides the achievement level of the score range for the assessment at the learning standard.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentScoreRangeLearningStandardLearningStandard : IEquatable<RalvoBexAssessmentScoreRangeLearningStandardLearningStandard>, IValidatableObject
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexAssessmentScoreRangeLearningStandardLearningStandard" /> class.      /// <para />      /// Data that provides the achievement level of the score range for the assessment at the learning standard.     /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexAssessmentScoreRangeLearningStandardLearningStandard() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexAssessmentScoreRangeLearningStandardLearningStandard" /> class.      /// <para />      /// Data that provides the achievement level of the score range for the assessment at the learning standard.     /// </summary>
        /// <param name="learningStandardReference">A unique alphanumeric code assigned to the learning standard. (required).</param>
        public RalvoBexAssessmentScoreRangeLearningStandardLearningStandard(RalvoBexLearningStandardReference learningStandardReference = null)
        {
            // to ensure "learningStandardReference" is required (not null)
            if (learningStandardReference == null)
            {
                // The null default exists only in the signature, so omitting the argument still
                // throws. Deserialization goes through the protected constructor, which skips this
                // check, so a deserialized instance can still hold a null reference.
                throw new InvalidDataException("learningStandardReference is a required property for RalvoBexAssessmentScoreRangeLearningStandardLearningStandard and cannot be null");
            }
            else
            {
                this.LearningStandardReference = learningStandardReference;
            }
        }
        
        /// <summary>
        /// A unique alphanumeric code assigned to the learning standard. (required)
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
            sb.Append("class RalvoBexAssessmentScoreRangeLearningStandardLearningStandard {\n");
            // A null reference appends nothing, leaving the label with no value. Otherwise the
            // text comes from the reference's own ToString.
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
            // Newtonsoft.Json honours the DataMember name here, and EmitDefaultValue=false leaves
            // a null reference out of the output instead of writing null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input, or one of an unrelated type, becomes null through the as cast, so the
            // typed overload returns false.
            return this.Equals(input as RalvoBexAssessmentScoreRangeLearningStandardLearningStandard);
        }

        /// <summary>
        /// Returns true if RalvoBexAssessmentScoreRangeLearningStandardLearningStandard instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexAssessmentScoreRangeLearningStandardLearningStandard to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexAssessmentScoreRangeLearningStandardLearningStandard input)
        {
            if (input == null)
                return false;

            // Two instances whose references are both null count as equal. Otherwise the
            // reference's own Equals decides.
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
            unchecked 
            {
                // Must stay consistent with Equals. A null reference gives 41; a reference hashing
                // to 10 gives 41 * 59 + 10 = 2429, and larger values wrap under unchecked. The
                // property has a public setter, so changing it while the instance is a dictionary
                // key or set member changes its hash.
                int hashCode = 41;
                if (this.LearningStandardReference != null)
                    hashCode = hashCode * 59 + this.LearningStandardReference.GetHashCode();
                return hashCode;
            }
        }
        # region IValidatableObject

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) { yield break;}
    
        #endregion  
    }
}
