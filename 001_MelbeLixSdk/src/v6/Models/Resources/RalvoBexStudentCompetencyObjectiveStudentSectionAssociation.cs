using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// Represents the RalvoBex Data Standard RalvoBexStudentCompetencyObjectiveStudentSectionAssociation resource definition.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentCompetencyObjectiveStudentSectionAssociation : IEquatable<RalvoBexStudentCompetencyObjectiveStudentSectionAssociation>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCompetencyObjectiveStudentSectionAssociation" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentCompetencyObjectiveStudentSectionAssociation() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCompetencyObjectiveStudentSectionAssociation" /> class.
        /// </summary>
        /// <param name="studentSectionAssociationReference"> (required).</param>
        public RalvoBexStudentCompetencyObjectiveStudentSectionAssociation(RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = default(RalvoBexStudentSectionAssociationReference))
        {
            // to ensure "studentSectionAssociationReference" is required (not null)
            if (studentSectionAssociationReference == null)
            {
                // The parameter defaults to null, so calling without an argument always ends here.
                // Callers must catch InvalidDataException, not ArgumentNullException.
                throw new InvalidDataException("studentSectionAssociationReference is a required property for RalvoBexStudentCompetencyObjectiveStudentSectionAssociation and cannot be null");
            }
            else
            {
                // Only this constructor enforces the non-null rule. The protected constructor used
                // for JSON and the public setter can both leave the reference null.
                this.StudentSectionAssociationReference = studentSectionAssociationReference;
            }
        }

        /// <summary>
        /// Gets or Sets StudentSectionAssociationReference
        /// </summary>
        [DataMember(Name="studentSectionAssociationReference", EmitDefaultValue=false)]
        public RalvoBexStudentSectionAssociationReference StudentSectionAssociationReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentCompetencyObjectiveStudentSectionAssociation {\n");
            sb.Append("  StudentSectionAssociationReference: ").Append(StudentSectionAssociationReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honors the DataMember name, and EmitDefaultValue=false drops a null
            // reference from the output instead of writing null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or an object of another type becomes null and so compares unequal.
            return this.Equals(input as RalvoBexStudentCompetencyObjectiveStudentSectionAssociation);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentCompetencyObjectiveStudentSectionAssociation instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentCompetencyObjectiveStudentSectionAssociation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentCompetencyObjectiveStudentSectionAssociation input)
        {
            if (input == null)
                return false;

            // The == check covers both references being null (equal) or the same instance.
            // Otherwise equality is decided by the reference type's own Equals.
            return 
                (
                    this.StudentSectionAssociationReference == input.StudentSectionAssociationReference ||
                    (this.StudentSectionAssociationReference != null &&
                    this.StudentSectionAssociationReference.Equals(input.StudentSectionAssociationReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Equal objects must give equal hashes, so this uses the same single property as
            // Equals. A null reference leaves 41; a reference hashing to 7 gives 41 * 59 + 7 =
            // 2426.
            int hashCode = 41;
                if (this.StudentSectionAssociationReference != null)
                    hashCode = (hashCode * 59) + this.StudentSectionAssociationReference.GetHashCode();
                return hashCode;
        }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Nothing is checked here, so a null reference is not reported by validation.
            yield break;
        }
    }
}
