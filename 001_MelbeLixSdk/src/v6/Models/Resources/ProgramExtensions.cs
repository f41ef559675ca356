using System;
using System.Text;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;



namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// ProgramExtensions
    /// </summary>
    [DataContract]
        public class ProgramExtensions : IEquatable<ProgramExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramExtensions" /> class.
        /// </summary>
        /// <param name="edfixcrdc">edfixcrdc.</param>
        /// <param name="ralvoBexXLearningModality">ralvoBexXLearningModality.</param>
        public ProgramExtensions(EdfixcrdcProgramExtension edfixcrdc = default(EdfixcrdcProgramExtension), RalvoBexXLearningModalityProgramExtension ralvoBexXLearningModality = default(RalvoBexXLearningModalityProgramExtension))
        {
            // Both members are optional, and null members are omitted from serialized output.
            this.Edfixcrdc = edfixcrdc;
            this.RalvoBexXLearningModality = ralvoBexXLearningModality;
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
            // Nested objects are rendered through their own ToString. A null member is rendered as
            // an empty value.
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
        public virtual string ToJson()
        {
            // The JSON keys are the capitalized DataMember names "Edfixcrdc" and
            // "RalvoBexXLearningModality". Renaming the properties does not change these keys.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Objects of another type compare unequal through the null cast.
            return this.Equals(input as ProgramExtensions);
        }

        /// <summary>
        /// Returns true if ProgramExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of ProgramExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(ProgramExtensions input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Equality delegates to each nested type's Equals. Without value equality there, this
            // falls back to reference identity.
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
            // Overflow wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // With both members null, the hash is 41.
                var hashCode = 41;
                // Null members are skipped, which keeps the hash consistent with Equals.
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
            // Nested objects are not validated from here, so their own rules must be run
            // separately.
            yield break;
        }
    }
}
