using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// The identity of a StudentSectionAssociation.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentCompetencyObjectiveStudentSectionAssociation : IEquatable<RalvoBexStudentCompetencyObjectiveStudentSectionAssociation>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCompetencyObjectiveStudentSectionAssociation" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentCompetencyObjectiveStudentSectionAssociation() 
        {
            
        } 
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCompetencyObjectiveStudentSectionAssociation" /> class.
        /// </summary>
public RalvoBexStudentCompetencyObjectiveStudentSectionAssociation(RalvoBexStudentSectionAssociationReference StudentSectionAssociationReference = default(RalvoBexStudentSectionAssociationReference))
        {
            // to ensure "StudentSectionAssociationReference" is required (not null)
            if (StudentSectionAssociationReference == null)
            {
                // Null is rejected here, so the default argument can never produce an instance.
                // The protected parameterless constructor used for JSON deserialization skips this
                // check, so deserialized instances may still hold a null reference.
                throw new InvalidDataException("StudentSectionAssociationReference is a required property for RalvoBexStudentCompetencyObjectiveStudentSectionAssociation and cannot be null");
            }
            else
            {
                this.StudentSectionAssociationReference = StudentSectionAssociationReference;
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
            // Appending a null reference adds nothing, so the line ends right after the colon.
            sb.Append("  StudentSectionAssociationReference: ").Append(StudentSectionAssociationReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Because EmitDefaultValue is false, a null reference is left out of the JSON rather
            // than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type becomes null through the cast, so the result is
            // false.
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

            // Two null references count as equal. Otherwise the comparison defers to the
            // reference's own Equals, and a null on this side against a non-null input gives
            // false.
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
            // With no reference the hash is 41; with one it is 41 * 59 + its hash, for example
            // 2419 + h.
            int hashCode = 41;
                if (this.StudentSectionAssociationReference != null)
                    hashCode = hashCode * 59 + this.StudentSectionAssociationReference.GetHashCode();
                return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This always yields no results. The non-null rule is enforced only by the public
            // constructor.
            yield break;
        }
    }
}
