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
    /// The identity of the section in which the administrator recorded the assessment and resulting performance-level code and/or raw assessment score. This could also be done at the district level. \&quot;Section\&quot; is used in this context to mean unit of instruction.
    /// </summary>
    [DataContract]
    public class RalvoBexAssessmentSection : IEquatable<RalvoBexAssessmentSection>, IValidatableObject
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexAssessmentSection" /> class.      /// <para />      /// The identity of the section in which the administrator recorded the assessment and resulting performance-level code and/or raw assessment score. This could also be done at the district level. \&quot;Section\&quot; is used in this context to mean unit of instruction.     /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexAssessmentSection() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexAssessmentSection" /> class.      /// <para />      /// The identity of the section in which the administrator recorded the assessment and resulting performance-level code and/or raw assessment score. This could also be done at the district level. \&quot;Section\&quot; is used in this context to mean unit of instruction.     /// </summary>
        /// <param name="sectionReference">Unique identifier for the section. (required).</param>
        public RalvoBexAssessmentSection(RalvoBexSectionReference sectionReference = null)
        {
            // to ensure "sectionReference" is required (not null)
            if (sectionReference == null)
            {
                // Passing no argument still lands here, because the null default is only
                // syntactic. The protected constructor used for JSON does not run this test, and
                // the public setter can assign null later.
                throw new InvalidDataException("sectionReference is a required property for RalvoBexAssessmentSection and cannot be null");
            }
            else
            {
                this.SectionReference = sectionReference;
            }
        }
        
        /// <summary>
        /// Unique identifier for the section. (required)
        /// </summary>
                
       [DataMember(Name="sectionReference", EmitDefaultValue=false)]

        public RalvoBexSectionReference SectionReference { get; set; }
  
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexAssessmentSection {\n");
            // StringBuilder appends nothing for a null object, so a missing reference prints as an
            // empty value after the label.
            sb.Append("  SectionReference: ").Append(SectionReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialized output uses the DataMember name sectionReference. Because
            // EmitDefaultValue=false, a null reference is omitted from the JSON rather than
            // written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null or a differently typed input into null, which the typed
            // overload treats as not equal.
            return this.Equals(input as RalvoBexAssessmentSection);
        }

        /// <summary>
        /// Returns true if RalvoBexAssessmentSection instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexAssessmentSection to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexAssessmentSection input)
        {
            if (input == null)
                return false;

            // Both references null makes the instances equal. A null reference on this side only
            // makes them unequal; otherwise SectionReference.Equals decides.
            return 
                (
                    this.SectionReference == input.SectionReference ||
                    (this.SectionReference != null &&
                    this.SectionReference.Equals(input.SectionReference))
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
                // Equal instances must hash alike: no reference yields 41, and a reference hashing
                // to 7 yields 41 * 59 + 7 = 2426. Unchecked lets overflow wrap silently. Mutating
                // SectionReference after storing the instance in a hashed collection changes its
                // hash.
                int hashCode = 41;
                if (this.SectionReference != null)
                    hashCode = hashCode * 59 + this.SectionReference.GetHashCode();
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
