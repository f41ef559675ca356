using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStudentCTEProgramAssociationCTEConcentrationCteProgramArea
    /// </summary>
    [DataContract]
    public class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea : IEquatable<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea" /> class.
        /// </summary>
        /// <param name="cteProgramAreaDescriptor">CTE Program Area (required).</param>
        public WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea(string cteProgramAreaDescriptor = default(string))
        {
            // to ensure "cteProgramAreaDescriptor" is required (not null)
            if (cteProgramAreaDescriptor == null)
            {
                // Only null is rejected; an empty descriptor passes both this check and the length
                // check in Validate.
                throw new InvalidDataException("cteProgramAreaDescriptor is a required property for WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea and cannot be null");
            }
            else
            {
                // This is the only place the requirement is enforced, because the setter is public
                // and deserialization uses the protected constructor.
                this.CteProgramAreaDescriptor = cteProgramAreaDescriptor;
            }
        }
        
        /// <summary>
        /// CTE Program Area
        /// </summary>
        /// <value>CTE Program Area</value>
        [DataMember(Name="cteProgramAreaDescriptor", EmitDefaultValue=false)]
        public string CteProgramAreaDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This text is what a containing list's ToString would show only if the list printed
            // its items; List itself does not call it.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea {\n");
            sb.Append("  CteProgramAreaDescriptor: ").Append(CteProgramAreaDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A descriptor set to null after construction is left out of the JSON, producing an
            // object without its required field.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Value equality here lets SequenceEqual in WiStudentCTEProgramAssociationExtension
            // match items by descriptor rather than by reference.
            return this.Equals(input as WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea input)
        {
            // A null argument is unequal; items that are null inside a list are handled by
            // SequenceEqual before this method is reached.
            if (input == null)
                return false;

            // Descriptor comparison is ordinal and case-sensitive, so descriptors that differ only
            // in letter case are unequal.
            return 
                (
                    this.CteProgramAreaDescriptor == input.CteProgramAreaDescriptor ||
                    (this.CteProgramAreaDescriptor != null &&
                    this.CteProgramAreaDescriptor.Equals(input.CteProgramAreaDescriptor))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash agrees with Equals: equal descriptors give the same hash within one
            // process.
            var hashCode = 41;
                if (this.CteProgramAreaDescriptor != null)
                    hashCode = hashCode * 59 + this.CteProgramAreaDescriptor.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // CteProgramAreaDescriptor (string) maxLength
            if(this.CteProgramAreaDescriptor != null && this.CteProgramAreaDescriptor.Length > 306)
            {
                // The limit is 306 characters inclusive; 307 or more fails.
                yield return new ValidationResult("Invalid value for CteProgramAreaDescriptor, length must be less than 306.", new [] { "CteProgramAreaDescriptor" });
            }

            // A null descriptor produces no result here even though the constructor rejects null.
            yield break;
        }
    }

}
