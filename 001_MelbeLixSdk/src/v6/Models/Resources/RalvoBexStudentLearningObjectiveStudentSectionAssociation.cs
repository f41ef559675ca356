using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System;

namespace MelbeLix.Sdk.v6.Models.Resources
{

    [DataContract]
    public class RalvoBexStudentLearningObjectiveStudentSectionAssociation :  IEquatable<RalvoBexStudentLearningObjectiveStudentSectionAssociation>, IValidatableObject
    {

        /// <summary>
        /// Json.NET uses this parameterless constructor, so the null check below is bypassed on
        /// deserialization and a deserialized instance can hold a null reference.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentLearningObjectiveStudentSectionAssociation() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLearningObjectiveStudentSectionAssociation" /> class.
        /// </summary>
        /// <param name="studentSectionAssociationReference"> (required).</param>
        public RalvoBexStudentLearningObjectiveStudentSectionAssociation(RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = null)
        {
            // to ensure "studentSectionAssociationReference" is required (not null)
            if (studentSectionAssociationReference == null)
            {
                // The parameter defaults to null, so calling this constructor with no argument
                // always throws here.
                throw new InvalidDataException("studentSectionAssociationReference is a required property for RalvoBexStudentLearningObjectiveStudentSectionAssociation and cannot be null");
            }
            else
            {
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
            sb.Append("class RalvoBexStudentLearningObjectiveStudentSectionAssociation {\n");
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
            // Because of DataContract, only DataMember members are written, under their DataMember
            // names, and a null reference is omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as RalvoBexStudentLearningObjectiveStudentSectionAssociation);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentLearningObjectiveStudentSectionAssociation instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentLearningObjectiveStudentSectionAssociation to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentLearningObjectiveStudentSectionAssociation input)
        {
            if (input == null)
                return false;

            // The reference comparison covers two null references, which count as equal; otherwise
            // equality is delegated to the reference's own Equals.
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
            // With a null reference the hash stays 41; otherwise it is 41 * 59 + h, that is 2419 +
            // h. This stays consistent with Equals only while the reference type's hash agrees
            // with its Equals.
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
            // No rules are checked here, so a null reference is not reported as a validation
            // error.
            yield break;
        }
    }
}
