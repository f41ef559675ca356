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
    /// StudentDisciplineIncidentBehaviorAssociationExtensions
    /// </summary>
    [DataContract]
    public class StudentDisciplineIncidentBehaviorAssociationExtensions : IEquatable<StudentDisciplineIncidentBehaviorAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentBehaviorAssociationExtensions" /> class.
        /// </summary>
        /// <param name="ne">Ne.</param>
        public StudentDisciplineIncidentBehaviorAssociationExtensions(NeStudentDisciplineIncidentBehaviorAssociationExtension ne = default(NeStudentDisciplineIncidentBehaviorAssociationExtension))
        {
            // The single member is optional, and null is allowed.
            this.Ne = ne;
        }

        /// <summary>
        /// Gets or Sets Ne
        /// </summary>
        [DataMember(Name="ne", EmitDefaultValue=false)]
        public NeStudentDisciplineIncidentBehaviorAssociationExtension Ne { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentDisciplineIncidentBehaviorAssociationExtensions {\n");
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
            // Any object that is not this type compares as unequal.
            return this.Equals(input as StudentDisciplineIncidentBehaviorAssociationExtensions);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentDisciplineIncidentBehaviorAssociationExtensions input)
        {
            if (input == null)
            {
                return false;
            }
            // Equality depends only on the nested member: both null, or its Equals returns true.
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
                // A null member leaves the hash at its seed of 41.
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
            // Always valid from this level, and the nested member is not validated here.
            yield break;
        }
    }
}
