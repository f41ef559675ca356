using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStudentCTEProgramAssociationExtension encompasses all the WI attributes that apply to StudentCTEProgramAssociation for a student.
    /// </summary>
    [DataContract]
    public class WiStudentCTEProgramAssociationExtension : IEquatable<WiStudentCTEProgramAssociationExtension>, IValidatableObject
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="certificatedProgramStatusDescriptor">As a student completes their program, they earn a certification to demonstrate their proficiency. This indicates the status of their progress..</param>
        /// <param name="cteConcentrationCteProgramAreas">A collection of WICTEConcentration To WICTEProgramArea Descriptors.</param>
        public WiStudentCTEProgramAssociationExtension(string certificatedProgramStatusDescriptor = default(string), List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> cteConcentrationCteProgramAreas = default(List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>))
        {
                    // The list is stored by reference, so later changes by the caller to that list
                    // show up in this object.
                    CertificatedProgramStatusDescriptor = certificatedProgramStatusDescriptor;
            // Null and an empty list are different states: null is left out of the JSON, while an
            // empty list is written as an empty array.
            CteConcentrationCteProgramAreas = cteConcentrationCteProgramAreas;
        }
        
        /// <summary>
        /// As a student completes their program, they earn a certification to demonstrate their proficiency. This indicates the status of their progress.
        /// </summary>
        /// <value>As a student completes their program, they earn a certification to demonstrate their proficiency. This indicates the status of their progress.</value>
        [DataMember(Name="certificatedProgramStatusDescriptor", EmitDefaultValue=false)]
        public string CertificatedProgramStatusDescriptor { get; set; }

        /// <summary>
        /// A collection of WICTEConcentration To WICTEProgramArea Descriptors
        /// </summary>
        /// <value>A collection of WICTEConcentration To WICTEProgramArea Descriptors</value>
        [DataMember(Name="cteConcentrationCteProgramAreas", EmitDefaultValue=false)]
        public List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> CteConcentrationCteProgramAreas { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // List<T> does not print its items, so this line shows the list's type name and not
            // the program areas.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationExtension {\n");
            sb.Append("  CertificatedProgramStatusDescriptor: ").Append(CertificatedProgramStatusDescriptor).Append("\n");
            sb.Append("  CteConcentrationCteProgramAreas: ").Append(CteConcentrationCteProgramAreas).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each item in the list is serialized through its own DataMember names.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Objects of any other type compare unequal after the cast.
            return this.Equals(input as WiStudentCTEProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationExtension input)
        {
            // A null argument is unequal to any instance.
            if (input == null)
                return false;

            // Lists are equal when they hold equal items in the same order, so the same areas in a
            // different order are unequal. An empty list is not equal to null.
            return 
                (
                    this.CertificatedProgramStatusDescriptor == input.CertificatedProgramStatusDescriptor ||
                    (this.CertificatedProgramStatusDescriptor != null &&
                    this.CertificatedProgramStatusDescriptor.Equals(input.CertificatedProgramStatusDescriptor))
                ) && 
                (
                    this.CteConcentrationCteProgramAreas == input.CteConcentrationCteProgramAreas ||
                    this.CteConcentrationCteProgramAreas != null &&
                    input.CteConcentrationCteProgramAreas != null &&
                    this.CteConcentrationCteProgramAreas.SequenceEqual(input.CteConcentrationCteProgramAreas)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The list is hashed by reference while Equals compares contents, so two equal
            // instances holding different list objects usually get different hashes.
            var hashCode = 41;
                if (this.CertificatedProgramStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.CertificatedProgramStatusDescriptor.GetHashCode();
                // Adding or removing items does not change this hash, but replacing the list does.
                if (this.CteConcentrationCteProgramAreas != null)
                    hashCode = hashCode * 59 + this.CteConcentrationCteProgramAreas.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // CertificatedProgramStatusDescriptor (string) maxLength
            if(this.CertificatedProgramStatusDescriptor != null && this.CertificatedProgramStatusDescriptor.Length > 306)
            {
                // The status descriptor allows up to 306 characters inclusive.
                yield return new ValidationResult("Invalid value for CertificatedProgramStatusDescriptor, length must be less than 306.", new [] { "CertificatedProgramStatusDescriptor" });
            }

            // The items in CteConcentrationCteProgramAreas are not validated here; each item's
            // length rule runs only when that item is validated on its own.
            yield break;
        }
    }

}
