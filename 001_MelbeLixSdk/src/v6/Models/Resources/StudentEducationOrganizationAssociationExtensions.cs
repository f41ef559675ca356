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
    /// StudentEducationOrganizationAssociationExtensions
    /// </summary>
    [DataContract]
        public class StudentEducationOrganizationAssociationExtensions : IEquatable<StudentEducationOrganizationAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentEducationOrganizationAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">ne.</param>
        public StudentEducationOrganizationAssociationExtensions(NeStudentEducationOrganizationAssociationExtension ne = default(NeStudentEducationOrganizationAssociationExtension))
        {
            // Optional. A null value is omitted from serialized output.
            this.Ne = ne;
        }
        
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeStudentEducationOrganizationAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member is rendered as an empty value.
            var sb = new StringBuilder();
            sb.Append("class StudentEducationOrganizationAssociationExtensions {\n");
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
            // The JSON key comes from the DataMember name "Ne".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Other types compare unequal through the null cast.
            return this.Equals(input as StudentEducationOrganizationAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentEducationOrganizationAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentEducationOrganizationAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentEducationOrganizationAssociationExtensions input)
        {
            // Null input always returns false.
            if (input == null)
                return false;

            // Depends on the nested type's Equals. Both null counts as equal.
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
            // Overflow wraps instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null member leaves the hash at 41.
                var hashCode = 41;
                // A null member is skipped, consistent with Equals.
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
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always valid. Nested validation is not performed.
            yield break;
        }
    }
}
