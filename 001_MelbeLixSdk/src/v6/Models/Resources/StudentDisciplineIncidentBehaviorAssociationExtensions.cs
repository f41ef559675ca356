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
    /// StudentDisciplineIncidentBehaviorAssociationExtensions
    /// </summary>
    [DataContract]
        public class StudentDisciplineIncidentBehaviorAssociationExtensions : IEquatable<StudentDisciplineIncidentBehaviorAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentBehaviorAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">ne.</param>
        public StudentDisciplineIncidentBehaviorAssociationExtensions(NeStudentDisciplineIncidentBehaviorAssociationExtension ne = default(NeStudentDisciplineIncidentBehaviorAssociationExtension))
        {
            // Optional. When null, the member is omitted from the JSON.
            this.Ne = ne;
        }
        
        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="Ne", EmitDefaultValue=false)]
        public NeStudentDisciplineIncidentBehaviorAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member is rendered as an empty value.
            var sb = new StringBuilder();
            sb.Append("class StudentDisciplineIncidentBehaviorAssociationExtensions {\n");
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
            // The JSON key is the DataMember name "Ne", regardless of the property name.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type yields null through the cast and returns false.
            return this.Equals(input as StudentDisciplineIncidentBehaviorAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentDisciplineIncidentBehaviorAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentDisciplineIncidentBehaviorAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentDisciplineIncidentBehaviorAssociationExtensions input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // Relies on the nested type's Equals. Two null members are equal.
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
            // Wrapping overflow is intended.
            unchecked // Overflow is fine, just wrap
            {
                // With a null member, the hash is the seed 41.
                var hashCode = 41;
                // Skipping null keeps the hash consistent with Equals.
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
            // No rules apply. The nested object is not validated here.
            yield break;
        }
    }
}
