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
    /// StudentEducationOrganizationAssociationExtensions
    /// </summary>
    [DataContract]
    public class StudentEducationOrganizationAssociationExtensions : IEquatable<StudentEducationOrganizationAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">Ne.</param>
        public StudentEducationOrganizationAssociationExtensions(NeStudentEducationOrganizationAssociationExtension ne = default(NeStudentEducationOrganizationAssociationExtension))
        {
            // The single member is optional, and null is allowed.
            this.Ne = ne;
        }

        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="ne", EmitDefaultValue=false)]
        public NeStudentEducationOrganizationAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentEducationOrganizationAssociationExtensions {\n");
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
            // The cast yields null for other types, so the result is false.
            return this.Equals(input as StudentEducationOrganizationAssociationExtensions);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentEducationOrganizationAssociationExtensions input)
        {
            if (input == null)
            {
                return false;
            }
            // Equal when both members are null or the nested Equals holds.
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
                // Hashes to 41 when the member is null.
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
            // No results come from here, and the nested member is not checked through this
            // wrapper.
            yield break;
        }
    }
}
