namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Optional extension for a student's education-organization association. It holds one
    /// reference to the resident local education agency.
    /// </summary>
    [DataContract]
    public class WiStudentEducationOrganizationAssociationExtension : IEquatable<WiStudentEducationOrganizationAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentEducationOrganizationAssociationExtension" /> class.
        /// </summary>
        /// <param name="residentLocalEducationAgencyReference">residentLocalEducationAgencyReference.</param>
        public WiStudentEducationOrganizationAssociationExtension(RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference))
        {
            // The reference is stored as given, with no copy and no null check. A null reference
            // is left out of the JSON.
            this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
        }
        
        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="residentLocalEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentEducationOrganizationAssociationExtension {\n");
            // The referenced object's own ToString output is appended here. Null appends nothing.
            sb.Append("  ResidentLocalEducationAgencyReference: ").Append(ResidentLocalEducationAgencyReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiStudentEducationOrganizationAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentEducationOrganizationAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentEducationOrganizationAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentEducationOrganizationAssociationExtension input)
        {
            if (input == null)
                return false;

            // This delegates to the reference type's Equals, so whatever that type treats as equal
            // decides equality here.
            return 
                (
                    this.ResidentLocalEducationAgencyReference == input.ResidentLocalEducationAgencyReference ||
                    (this.ResidentLocalEducationAgencyReference != null &&
                    this.ResidentLocalEducationAgencyReference.Equals(input.ResidentLocalEducationAgencyReference))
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
                // A null reference leaves the hash at 41. Otherwise the result is 2419 plus the
                // reference's hash.
                int hashCode = 41;
                if (this.ResidentLocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.ResidentLocalEducationAgencyReference.GetHashCode();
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
            // The nested reference is not validated from here, so its own rules run only if it is
            // validated on its own.
            yield break;
        }
    }

}
