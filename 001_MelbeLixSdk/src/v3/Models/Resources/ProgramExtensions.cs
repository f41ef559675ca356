using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System; 

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// Holds two optional extension objects. A null one is omitted from serialized output, and both
    /// take part in equality and hashing.
    /// </summary>
    [DataContract]
    public class ProgramExtensions : IEquatable<ProgramExtensions>, IValidatableObject
    { 
        /// <summary>
        /// Both arguments default to null. References are stored as given, so later changes to a
        /// passed object show through this instance.
        /// </summary>
        public ProgramExtensions(EdfixcrdcProgramExtension Edfixcrdc = null, RalvoBexXLearningModalityProgramExtension RalvoBexXLearningModality = null)
        {
            this.Edfixcrdc = Edfixcrdc;
            this.RalvoBexXLearningModality = RalvoBexXLearningModality;
        }
         
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [DataMember(Name="Edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcProgramExtension Edfixcrdc { get; set; }
 
        /// <summary>
        /// Gets or Sets RalvoBexXLearningModality
        /// </summary>
        [DataMember(Name="RalvoBexXLearningModality", EmitDefaultValue=false)]
        public RalvoBexXLearningModalityProgramExtension RalvoBexXLearningModality { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested objects print through their own ToString, so their lines are inserted after
            // the label. A null extension prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class ProgramExtensions {\n");
            sb.Append("  Edfixcrdc: ").Append(Edfixcrdc).Append("\n");
            sb.Append("  RalvoBexXLearningModality: ").Append(RalvoBexXLearningModality).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The JSON keys are "Edfixcrdc" and "RalvoBexXLearningModality", exactly as named in
            // the DataMember attributes, and null members are left out.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-ProgramExtensions argument, or null, turns into null here and compares
            // unequal.
            return this.Equals(input as ProgramExtensions);
        }

        /// <summary>
        /// Returns true if ProgramExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of ProgramExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ProgramExtensions input)
        {
            // Two instances with both extensions null are equal; only a null argument returns
            // false.
            if (input == null)
                return false;

            // The nested comparisons call the extension types' own Equals, so equality here is as
            // deep as theirs. Reference equality short-circuits first, which also covers both
            // being null.
            return 
                (
                    this.Edfixcrdc == input.Edfixcrdc ||
                    (this.Edfixcrdc != null &&
                    this.Edfixcrdc.Equals(input.Edfixcrdc))
                ) && 
                (
                    this.RalvoBexXLearningModality == input.RalvoBexXLearningModality ||
                    (this.RalvoBexXLearningModality != null &&
                    this.RalvoBexXLearningModality.Equals(input.RalvoBexXLearningModality))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running product can exceed int range; unchecked makes it wrap rather than throw.
            unchecked // Overflow is fine, just wrap
            {
                // With neither extension set the hash is 41. With only Edfixcrdc set to an object
                // hashing to h, it is 41 * 59 + h = 2419 + h.
                int hashCode = 41;
                if (this.Edfixcrdc != null)
                    hashCode = hashCode * 59 + this.Edfixcrdc.GetHashCode();
                if (this.RalvoBexXLearningModality != null)
                    hashCode = hashCode * 59 + this.RalvoBexXLearningModality.GetHashCode();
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
             // No rules at this level; nested extensions are not validated from here.
             yield break;
        }
    }
}
