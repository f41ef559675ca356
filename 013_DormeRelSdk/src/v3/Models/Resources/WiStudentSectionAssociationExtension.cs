namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Optional extension for a student section association, holding the list of programs tied to
    /// the section.
    /// </summary>
    [DataContract]
    public class WiStudentSectionAssociationExtension : IEquatable<WiStudentSectionAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSectionAssociationExtension" /> class.
        /// </summary>
        /// <param name="programs">programs.</param>
        public WiStudentSectionAssociationExtension(List<WiStudentSectionAssociationProgram> programs = default(List<WiStudentSectionAssociationProgram>))
        {
            // The list is kept by reference. An empty list is not null, so it is written to the
            // JSON as an empty array.
            this.Programs = programs;
        }
        
        /// <summary>
        /// Gets or Sets Programs
        /// </summary>
        [DataMember(Name="programs", EmitDefaultValue=false)]
        public List<WiStudentSectionAssociationProgram> Programs { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentSectionAssociationExtension {\n");
            // Only the list's type name is printed here, not the programs it contains.
            sb.Append("  Programs: ").Append(Programs).Append("\n");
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
            return this.Equals(input as WiStudentSectionAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentSectionAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSectionAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSectionAssociationExtension input)
        {
            if (input == null)
                return false;

            // The lists are equal when they hold the same count of equal programs in the same
            // order. Two nulls are also equal, but null and an empty list are not.
            return 
                (
                    this.Programs == input.Programs ||
                    this.Programs != null &&
                    this.Programs.SequenceEqual(input.Programs)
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
                // With no programs list the hash is 41. Otherwise it is 2419 plus the list's own
                // hash.
                int hashCode = 41;
                if (this.Programs != null)
                    hashCode = hashCode * 59 + this.Programs.GetHashCode();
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
            // The programs in the list are not validated from here.
            yield break;
        }
    }

}
