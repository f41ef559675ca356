using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v7.Models.Resources
{ 
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class ProgramExtensions :  IEquatable<ProgramExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramExtensions" /> class.
        /// </summary>
        /// <param name="edfixcrdc">edfixcrdc.</param>
        /// <param name="ralvoBexXLearningModality">ralvoBexXLearningModality.</param>
        public ProgramExtensions(EdfixcrdcProgramExtension edfixcrdc = default(EdfixcrdcProgramExtension), RalvoBexXLearningModalityProgramExtension ralvoBexXLearningModality = default(RalvoBexXLearningModalityProgramExtension))
        {
            // Both nested extensions are optional, and either one may stay null.
            Edfixcrdc = edfixcrdc;
            RalvoBexXLearningModality = ralvoBexXLearningModality;
        }
        
        /// <summary>
        /// Gets or Sets Edfixcrdc
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="edfixcrdc", EmitDefaultValue=false)]
        public EdfixcrdcProgramExtension Edfixcrdc { get; set; }

        /// <summary>
        /// Gets or Sets RalvoBexXLearningModality
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="ralvoBexXLearningModality", EmitDefaultValue=false)]
        public RalvoBexXLearningModalityProgramExtension RalvoBexXLearningModality { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class ProgramExtensions {\n");
            // A nested object is appended through its own ToString. That can span several lines,
            // so this output is indented unevenly.
            sb.Append("  Edfixcrdc: ").Append(Edfixcrdc).Append("\n");
            sb.Append("  RalvoBexXLearningModality: ").Append(RalvoBexXLearningModality).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null nested extension is left out of the JSON entirely, not written as an empty
            // object.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not this type becomes null through the cast, so the result is
            // false.
            return this.Equals(input as ProgramExtensions);
        }

        /// <summary>
        /// Returns true if ProgramExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of ProgramExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ProgramExtensions input)
        {
            // A null argument is never equal, even to an instance whose two members are both null.
            if (input == null)
                return false;

            // Nested objects are compared through their own Equals. Two distinct instances count
            // as equal only if that type compares by value.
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
            // The hash wraps on overflow instead of throwing, even when overflow checking is
            // enabled.
            unchecked // Overflow is fine, just wrap
            {
                // With both members null the hash is 41. Only non-null members change it, which
                // keeps it consistent with Equals.
                var hashCode = 41;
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This type checks nothing itself, and it does not validate into the nested objects
            // either.
            yield break;
        }
    }

}
