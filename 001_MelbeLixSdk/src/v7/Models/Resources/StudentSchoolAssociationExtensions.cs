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
    public partial class StudentSchoolAssociationExtensions :  IEquatable<StudentSchoolAssociationExtensions>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAssociationExtensions" /> class.
        /// </summary>
        /// <param name="Ne">Ne.</param>
        public StudentSchoolAssociationExtensions(NeStudentSchoolAssociationExtension Ne = default(NeStudentSchoolAssociationExtension))
        {
            // The parameter has the same name as the property, so this. is needed. Without it, the
            // assignment would write the parameter to itself and leave the property unset.
            this.Ne = Ne;
        }
        
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ne", EmitDefaultValue=false)]
        public NeStudentSchoolAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentSchoolAssociationExtensions {\n");
            // A null value prints as an empty entry after the label.
            sb.Append("  Ne: ").Append(Ne).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The JSON key here is "Evdano" with a capital N, unlike the lower-case key on the
            // sibling types. Readers that match keys by exact case will see the two as different.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type, or null, compares as not equal.
            return this.Equals(input as StudentSchoolAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentSchoolAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentSchoolAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentSchoolAssociationExtensions input)
        {
            // A null argument always gives false.
            if (input == null)
                return false;

            // The values are equal when both are null or when the nested Equals matches.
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
            // The hash wraps on overflow rather than throwing.
            unchecked // Overflow is fine, just wrap
            {
                // A null Evdano gives the constant hash 41.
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
            // Nothing is checked, so the result is always empty.
            yield break;
        }
    }

}
