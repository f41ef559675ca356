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
    public partial class StudentSpecialEducationProgramAssociationExtensions :  IEquatable<StudentSpecialEducationProgramAssociationExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSpecialEducationProgramAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">ne.</param>
        public StudentSpecialEducationProgramAssociationExtensions(NeStudentSpecialEducationProgramAssociationExtension ne = default(NeStudentSpecialEducationProgramAssociationExtension))
        {
            // The extension is optional. Its own length rules run only when that object is
            // validated.
            Ne = ne;
        }
        
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="ne", EmitDefaultValue=false)]
        public NeStudentSpecialEducationProgramAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentSpecialEducationProgramAssociationExtensions {\n");
            // The nested object prints its fields on separate lines inside this block.
            sb.Append("  Ne: ").Append(Ne).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON key is "ne", and a null value is left out.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type, or null, gives false.
            return this.Equals(input as StudentSpecialEducationProgramAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentSpecialEducationProgramAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentSpecialEducationProgramAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentSpecialEducationProgramAssociationExtensions input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // This relies on the nested type's field-by-field Equals, so two separately built but
            // identical objects count as equal.
            return 
                (                 
                    this.Ne == input.Ne ||
                    (this.Ne != null &&
                    this.Ne.Equals(input.Ne))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash wraps on overflow instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null Evdano leaves the hash at 41. Otherwise the result is 2419 plus the
                // nested hash.
                var hashCode = 41;
                if (this.Ne != null)
                    hashCode = hashCode * 59 + this.Ne.GetHashCode();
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
            // The nested descriptor length limits are not checked from here.
            yield break;
        }
    }

}
