using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// StudentSchoolAssociationExtensions
    /// </summary>
    [DataContract]
    public class StudentSchoolAssociationExtensions : IEquatable<StudentSchoolAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">Ne.</param>
        public StudentSchoolAssociationExtensions(NeStudentSchoolAssociationExtension ne = default(NeStudentSchoolAssociationExtension))
        {
            // The single member is optional. The nested type's required references are checked
            // only by its own constructor.
            this.Ne = ne;
        }

        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="ne", EmitDefaultValue=false)]
        public NeStudentSchoolAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentSchoolAssociationExtensions {\n");
            // Shows the nested member's own ToString output, or nothing when it is null.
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
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object of another type is treated as unequal.
            return this.Equals(input as StudentSchoolAssociationExtensions);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentSchoolAssociationExtensions input)
        {
            if (input == null)
            {
                return false;
            }
            // Equal when both members are null or when the nested field-by-field Equals holds.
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
            unchecked // Overflow is fine, just wrap
            {
                // Hashes to 41 when the member is null, and otherwise mixes in the nested hash.
                int hash = 41;
                if (this.Ne != null)
                    hash = hash * 59 + this.Ne.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The ±999.99 range on the nested StudentDaysEnrolled is not checked through this
            // wrapper.
            yield break;
        }
    }
}
