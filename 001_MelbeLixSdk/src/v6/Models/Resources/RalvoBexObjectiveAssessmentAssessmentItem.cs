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
    ///  This entity allows assessment items to be loosely tracked to objective assessments. Used primarily for those items on an assessment that assess to multiple objectives. Parent entity: ObjectiveAssessment
    /// </summary>
    [DataContract]
    public class RalvoBexObjectiveAssessmentAssessmentItem :  IEquatable<RalvoBexObjectiveAssessmentAssessmentItem>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexObjectiveAssessmentAssessmentItem" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexObjectiveAssessmentAssessmentItem() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexObjectiveAssessmentAssessmentItem" /> class.
        /// </summary>
        /// <param name="assessmentItemReference">assessmentItemReference (required).</param>
        public RalvoBexObjectiveAssessmentAssessmentItem(RalvoBexAssessmentItemReference assessmentItemReference = null)
        {
            // to ensure "assessmentItemReference" is required (not null)
            if (assessmentItemReference == null)
            {
                // A null reference is reported as InvalidDataException, not an argument exception.
                // The protected JSON constructor skips this check, so deserialized instances can
                // still hold null.
                throw new InvalidDataException("assessmentItemReference is a required property for RalvoBexObjectiveAssessmentAssessmentItem and cannot be null");
            }
            else
            {
                // The setter is public, so non-null is guaranteed only right after this
                // constructor runs.
                this.AssessmentItemReference = assessmentItemReference;
            }
        }

        /// <summary>
        /// Gets or Sets AssessmentItemReference
        /// </summary>
        [DataMember(Name="assessmentItemReference", EmitDefaultValue=false)]
        public RalvoBexAssessmentItemReference AssessmentItemReference { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexObjectiveAssessmentAssessmentItem {\n");
            // Appending a null reference writes nothing, which leaves the value after the colon
            // empty.
            sb.Append("  AssessmentItemReference: ").Append(AssessmentItemReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Because EmitDefaultValue is false, a null reference is left out of the JSON rather
            // than written as null.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An input of any other type, or null, casts to null and so compares unequal.
            return this.Equals(input as RalvoBexObjectiveAssessmentAssessmentItem);
        }

        /// <summary>
        /// Returns true if RalvoBexObjectiveAssessmentAssessmentItem instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexObjectiveAssessmentAssessmentItem to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexObjectiveAssessmentAssessmentItem input)
        {
            if (input == null)
                return false;

            // Two null references count as equal. Otherwise equality rests on the reference type's
            // own Equals.
            return 
                (
                    this.AssessmentItemReference == input.AssessmentItemReference ||
                    (this.AssessmentItemReference != null &&
                    this.AssessmentItemReference.Equals(input.AssessmentItemReference))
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

                if (this.AssessmentItemReference != null)
                {
                    // Example: a reference hashing to 2 gives 41 * 59 + 2 = 2421, and a null
                    // reference leaves 41. The hash changes if the property is reassigned.
                    hashCode = hashCode * 59 + this.AssessmentItemReference.GetHashCode();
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
            // No rules are checked here, so a null reference passes validation.
            yield break;
        }
    }

}
