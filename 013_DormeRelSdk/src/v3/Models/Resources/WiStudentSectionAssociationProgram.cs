namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A single program link inside a section association. It requires a program reference.
    /// </summary>
    [DataContract]
    public class WiStudentSectionAssociationProgram : IEquatable<WiStudentSectionAssociationProgram>, IValidatableObject
    {
        /// <summary>
        /// The JSON path skips the null guard, so a deserialized instance may hold a null
        /// ProgramReference.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSectionAssociationProgram() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSectionAssociationProgram" /> class.
        /// </summary>
        /// <param name="programReference">programReference (required).</param>
        public WiStudentSectionAssociationProgram(RalvoBexProgramReference programReference = default(RalvoBexProgramReference))
        {
            // to ensure "programReference" is required (not null)
            if (programReference == null)
            {
                // The guard applies only to this constructor. The public setter can still assign
                // null afterwards.
                throw new InvalidDataException("programReference is a required property for WiStudentSectionAssociationProgram and cannot be null");
            }
            else
            {
                this.ProgramReference = programReference;
            }
        }
        
        /// <summary>
        /// Gets or Sets ProgramReference
        /// </summary>
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentSectionAssociationProgram {\n");
            sb.Append("  ProgramReference: ").Append(ProgramReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiStudentSectionAssociationProgram);
        }

        /// <summary>
        /// Returns true if WiStudentSectionAssociationProgram instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSectionAssociationProgram to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSectionAssociationProgram input)
        {
            if (input == null)
                return false;

            // Equality defers to the program reference type's own Equals.
            return 
                (
                    this.ProgramReference == input.ProgramReference ||
                    (this.ProgramReference != null &&
                    this.ProgramReference.Equals(input.ProgramReference))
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
                // A non-null reference gives 2419 plus its hash. A null reference gives 41.
                int hashCode = 41;
                if (this.ProgramReference != null)
                    hashCode = hashCode * 59 + this.ProgramReference.GetHashCode();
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
            // There are no rules at this level. The reference's own fields are not validated from
            // here.
            yield break;
        }
    }

}
