/*
 * Holds a student's CTE program association extension data as a serializable model: two optional
 * descriptor strings and an optional list of concentration program area items, set through the
 * constructor or the public setters. ToJson writes an instance as indented JSON under the
 * camelCase names in the DataMember attributes. Equals and GetHashCode work member by member, and
 * Validate reports descriptors longer than 306 characters. No member needs another to have been
 * called first, and none of them changes the object's state.
 */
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
    /// With DataContract on the class, Json.NET serializes only the DataMember properties under
    /// their Name values, and EmitDefaultValue=false makes it leave out any property that is null.
    /// </summary>
    [DataContract]
    public class WiStudentCTEProgramAssociationExtension : IEquatable<WiStudentCTEProgramAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentCTEProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="certificatedProgramStatusDescriptor">certificatedProgramStatusDescriptor.</param>
        /// <param name="stateEndorsedRegionalCareerPathwayStatusDescriptor">stateEndorsedRegionalCareerPathwayStatusDescriptor.</param>
        /// <param name="cteConcentrationCteProgramAreas">cteConcentrationCteProgramAreas.</param>
        public WiStudentCTEProgramAssociationExtension(string certificatedProgramStatusDescriptor = default(string), string stateEndorsedRegionalCareerPathwayStatusDescriptor = default(string), List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> cteConcentrationCteProgramAreas = default(List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea>))
        {
            // Every argument is optional and is stored as given without a null check, so an
            // instance built with no arguments has all three members null.
            this.CertificatedProgramStatusDescriptor = certificatedProgramStatusDescriptor;
            this.StateEndorsedRegionalCareerPathwayStatusDescriptor = stateEndorsedRegionalCareerPathwayStatusDescriptor;
            // The caller's list reference is kept rather than copied, so later changes to that
            // list show up in this object.
            this.CteConcentrationCteProgramAreas = cteConcentrationCteProgramAreas;
        }
        
        /// <summary>
        /// Gets or Sets CertificatedProgramStatusDescriptor
        /// </summary>
        [DataMember(Name="certificatedProgramStatusDescriptor", EmitDefaultValue=false)]
        public string CertificatedProgramStatusDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets StateEndorsedRegionalCareerPathwayStatusDescriptor
        /// </summary>
        [DataMember(Name="stateEndorsedRegionalCareerPathwayStatusDescriptor", EmitDefaultValue=false)]
        public string StateEndorsedRegionalCareerPathwayStatusDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets CteConcentrationCteProgramAreas
        /// </summary>
        [DataMember(Name="cteConcentrationCteProgramAreas", EmitDefaultValue=false)]
        public List<WiStudentCTEProgramAssociationCTEConcentrationCteProgramArea> CteConcentrationCteProgramAreas { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each line appends a label and the member's value. A null member leaves the label
            // with nothing after it, and the list prints as its type name rather than its items.
            var sb = new StringBuilder();
            sb.Append("class WiStudentCTEProgramAssociationExtension {\n");
            sb.Append("  CertificatedProgramStatusDescriptor: ").Append(CertificatedProgramStatusDescriptor).Append("\n");
            sb.Append("  StateEndorsedRegionalCareerPathwayStatusDescriptor: ").Append(StateEndorsedRegionalCareerPathwayStatusDescriptor).Append("\n");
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
            // Indented formatting puts each member on its own line, and null members are dropped
            // per the DataMember settings.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any argument that is not this type, including null, becomes null through the as cast
            // and so compares unequal.
            return this.Equals(input as WiStudentCTEProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentCTEProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentCTEProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentCTEProgramAssociationExtension input)
        {
            if (input == null)
                return false;

            // A member matches if both sides are the same reference or both null, or if this side
            // is non-null and its Equals agrees. The list is compared item by item with
            // SequenceEqual, so two distinct lists holding equal items in the same order count as
            // equal, but the same items in another order do not.
            return 
                (
                    this.CertificatedProgramStatusDescriptor == input.CertificatedProgramStatusDescriptor ||
                    (this.CertificatedProgramStatusDescriptor != null &&
                    this.CertificatedProgramStatusDescriptor.Equals(input.CertificatedProgramStatusDescriptor))
                ) && 
                (
                    this.StateEndorsedRegionalCareerPathwayStatusDescriptor == input.StateEndorsedRegionalCareerPathwayStatusDescriptor ||
                    (this.StateEndorsedRegionalCareerPathwayStatusDescriptor != null &&
                    this.StateEndorsedRegionalCareerPathwayStatusDescriptor.Equals(input.StateEndorsedRegionalCareerPathwayStatusDescriptor))
                ) && 
                (
                    this.CteConcentrationCteProgramAreas == input.CteConcentrationCteProgramAreas ||
                    this.CteConcentrationCteProgramAreas != null &&
                    this.CteConcentrationCteProgramAreas.SequenceEqual(input.CteConcentrationCteProgramAreas)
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
                // The hash starts at 41, and each non-null member, in order, updates it to hash *
                // 59 + member hash. Null members are skipped. With all members null the result is
                // 41; with only the first descriptor set, whose string hash is h, it is 2419 + h.
                int hashCode = 41;
                if (this.CertificatedProgramStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.CertificatedProgramStatusDescriptor.GetHashCode();
                if (this.StateEndorsedRegionalCareerPathwayStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.StateEndorsedRegionalCareerPathwayStatusDescriptor.GetHashCode();
                if (this.CteConcentrationCteProgramAreas != null)
                    hashCode = hashCode * 59 + this.CteConcentrationCteProgramAreas.GetHashCode();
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
            // Validate is an iterator, so no check runs until the caller enumerates the result. A
            // null descriptor is skipped rather than reported.
            if (this.CertificatedProgramStatusDescriptor != null) {
            // A 306-character descriptor passes, while a 307-character one yields one result
            // naming this property.
            if(this.CertificatedProgramStatusDescriptor.Length > 306) {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CertificatedProgramStatusDescriptor, length must be less than 306.", new [] { "CertificatedProgramStatusDescriptor" });
            }
            }

            // The two descriptors are checked independently, so the sequence can hold zero, one or
            // two results.
            if (this.StateEndorsedRegionalCareerPathwayStatusDescriptor != null) {
            if(this.StateEndorsedRegionalCareerPathwayStatusDescriptor.Length > 306) {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for StateEndorsedRegionalCareerPathwayStatusDescriptor, length must be less than 306.", new [] { "StateEndorsedRegionalCareerPathwayStatusDescriptor" });
            }
            }

            // The list items are not validated here; only the two descriptor strings are checked.
            yield break;
        }
    }

}
