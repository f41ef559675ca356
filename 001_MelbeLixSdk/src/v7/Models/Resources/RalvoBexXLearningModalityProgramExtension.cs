using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v7.Models.Resources
{
    /// <summary>
    /// Extension holding an optional list of learning modalities. It has no required values, so a
    /// parameterless call leaves the list null.
    /// </summary>
    [DataContract]
    public class RalvoBexXLearningModalityProgramExtension :  IEquatable<RalvoBexXLearningModalityProgramExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexXLearningModalityProgramExtension" /> class.
        /// </summary>
        /// <param name="learningModalities">An unordered collection of descriptors to determine the learning modality variables to be used for calculating the CRDC STEM minutes of the educational program for the local education agency (LEA)..</param>
        public RalvoBexXLearningModalityProgramExtension(List<RalvoBexXLearningModalityProgramLearningModality> learningModalities = null)
        {
            // The list is stored by reference, not copied. Items the caller adds or removes later
            // appear here, and they change this instance's equality.
            this.LearningModalities = learningModalities;
        }
        
        /// <summary>
        /// An unordered collection of descriptors to determine the learning modality variables to be used for calculating the CRDC STEM minutes of the educational program for the local education agency (LEA).
        /// </summary>
        /// <value>An unordered collection of descriptors to determine the learning modality variables to be used for calculating the CRDC STEM minutes of the educational program for the local education agency (LEA).</value>
        [DataMember(Name="learningModalities", EmitDefaultValue=false)]
        public List<RalvoBexXLearningModalityProgramLearningModality> LearningModalities { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The list is appended through its own ToString. This prints the collection type name
            // rather than its items, so the text form does not show the modalities.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexXLearningModalityProgramExtension {\n");
            sb.Append("  LearningModalities: ").Append(LearningModalities).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each list item is serialized through Newtonsoft.Json as its own object. A null list
            // is omitted because of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is not this type, or is null, yields false through the typed
            // overload.
            return this.Equals(input as RalvoBexXLearningModalityProgramExtension);
        }

        /// <summary>
        /// Returns true if RalvoBexXLearningModalityProgramExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexXLearningModalityProgramExtension to be compared</param>
        /// <returns>Boolean</returns> 
        public bool Equals(RalvoBexXLearningModalityProgramExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Two null lists are equal. One null and one empty list are not. Otherwise the items
            // must match pairwise in the same order through their own Equals, so the same items in
            // a different order compare unequal.
            return 
                (
                    this.LearningModalities == input.LearningModalities ||
                    this.LearningModalities != null &&
                    input.LearningModalities != null &&
                    this.LearningModalities.SequenceEqual(input.LearningModalities)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked prevents an overflow exception under checked compilation. With the list
            // absent the result stays 41.
            unchecked // Overflow is fine, just wrap
            {
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                if (this.LearningModalities != null)
                    hash = hash * 59 + this.LearningModalities.GetHashCode();
                // The list contributes its own GetHashCode, so the result depends on which list
                // object is held. It is not derived from the items.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked at this level. The items are not validated from here either;
            // each item must be validated separately.
            yield break;
        }
    }

}
