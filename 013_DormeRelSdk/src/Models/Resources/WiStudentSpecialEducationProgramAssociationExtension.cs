/*
 * Represents an extension record whose school reference is required by the public constructor,
 * alongside optional descriptor, city, institution-name and community-provider fields. Newtonsoft
 * uses the protected parameterless constructor marked JsonConstructor, so deserialization skips
 * the null check and can produce an object without the school reference. String length limits are
 * enforced only when Validate is enumerated, never on assignment. Equality and hashing go field by
 * field over all six members, and the two reference types are compared through their own Equals
 * and GetHashCode.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace DormeRel.Sdk.Models.Resources
{ 
    /// <summary>
    /// WiStudentSpecialEducationProgramAssociationExtension
    /// </summary>
    [DataContract]
    public class WiStudentSpecialEducationProgramAssociationExtension : IEquatable<WiStudentSpecialEducationProgramAssociationExtension>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSpecialEducationProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="rccPlacementTypeDescriptor">rccPlacementTypeDescriptor.</param>
        /// <param name="rccStateAbbreviationDescriptor">rccStateAbbreviationDescriptor.</param>
        /// <param name="rccCity">rccCity.</param>
        /// <param name="rccNameOfInstitution">rccNameOfInstitution.</param>
        /// <param name="rccCommunityProviderReference">rccCommunityProviderReference.</param>
        /// <param name="fapeResponsibleSchoolReference">fapeResponsibleSchoolReference (required).</param>
        [JsonConstructorAttribute]
        protected WiStudentSpecialEducationProgramAssociationExtension() { }
        /// <summary>
        /// Because fapeResponsibleSchoolReference defaults to null, a call that names only optional
        /// arguments, such as rccCity: "Abc", still throws. The check runs before any field is set.
        /// </summary>
        public WiStudentSpecialEducationProgramAssociationExtension(string rccPlacementTypeDescriptor = default(string), string rccStateAbbreviationDescriptor = default(string), string rccCity = default(string), string rccNameOfInstitution = default(string), RalvoBexCommunityProviderReference rccCommunityProviderReference = default(RalvoBexCommunityProviderReference), RalvoBexSchoolReference fapeResponsibleSchoolReference = default(RalvoBexSchoolReference))
        {
            // to ensure "fapeResponsibleSchoolReference" is required (not null)
            if (fapeResponsibleSchoolReference == null)
            {
                // InvalidDataException comes from System.IO, which is why that namespace is
                // imported. It is thrown before any assignment, so no partly built instance is
                // returned.
                throw new InvalidDataException("fapeResponsibleSchoolReference is a required property for WiStudentSpecialEducationProgramAssociationExtension and cannot be null");
            }
            else
            {
                // This check exists only in this constructor. The public setter and the
                // JsonConstructor path assign without it.
                this.FapeResponsibleSchoolReference = fapeResponsibleSchoolReference;
            }
            // The optional values are stored as given. Over-long strings or a null provider
            // reference are accepted here and only reported later by Validate.
            this.RccPlacementTypeDescriptor = rccPlacementTypeDescriptor;
            this.RccStateAbbreviationDescriptor = rccStateAbbreviationDescriptor;
            this.RccCity = rccCity;
            this.RccNameOfInstitution = rccNameOfInstitution;
            this.RccCommunityProviderReference = rccCommunityProviderReference;
        }
        
        /// <summary>
        /// Gets or Sets RccPlacementTypeDescriptor
        /// </summary>
        [DataMember(Name="rccPlacementTypeDescriptor", EmitDefaultValue=false)]
        public string RccPlacementTypeDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets RccStateAbbreviationDescriptor
        /// </summary>
        [DataMember(Name="rccStateAbbreviationDescriptor", EmitDefaultValue=false)]
        public string RccStateAbbreviationDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets RccCity
        /// </summary>
        [DataMember(Name="rccCity", EmitDefaultValue=false)]
        public string RccCity { get; set; }
        /// <summary>
        /// Gets or Sets RccNameOfInstitution
        /// </summary>
        [DataMember(Name="rccNameOfInstitution", EmitDefaultValue=false)]
        public string RccNameOfInstitution { get; set; }
        /// <summary>
        /// Gets or Sets RccCommunityProviderReference
        /// </summary>
        [DataMember(Name="rccCommunityProviderReference", EmitDefaultValue=false)]
        public RalvoBexCommunityProviderReference RccCommunityProviderReference { get; set; }
        /// <summary>
        /// Gets or Sets FapeResponsibleSchoolReference
        /// </summary>
        [DataMember(Name="fapeResponsibleSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference FapeResponsibleSchoolReference { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Reference members are written through their own ToString, and null members leave the
            // value after the label empty.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WiStudentSpecialEducationProgramAssociationExtension {\n");
            sb.Append("  RccPlacementTypeDescriptor: ").Append(RccPlacementTypeDescriptor).Append("\n");
            sb.Append("  RccStateAbbreviationDescriptor: ").Append(RccStateAbbreviationDescriptor).Append("\n");
            sb.Append("  RccCity: ").Append(RccCity).Append("\n");
            sb.Append("  RccNameOfInstitution: ").Append(RccNameOfInstitution).Append("\n");
            sb.Append("  RccCommunityProviderReference: ").Append(RccCommunityProviderReference).Append("\n");
            sb.Append("  FapeResponsibleSchoolReference: ").Append(FapeResponsibleSchoolReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The two reference members serialize as nested JSON objects under their DataMember
            // names. Null members are omitted.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type or null becomes null through `as`, so the typed overload returns
            // false.
            return this.Equals(input as WiStudentSpecialEducationProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentSpecialEducationProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSpecialEducationProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSpecialEducationProgramAssociationExtension input)
        {
            // A null argument is unequal regardless of this object's contents.
            if (input == null)
                return false;

            // String fields use ordinal, case-sensitive comparison, so "Abc" and "abc" differ. The
            // two reference fields match when both are null or the same instance, and otherwise
            // defer to that type's Equals. All six fields must match.
            return 
                (
                    this.RccPlacementTypeDescriptor == input.RccPlacementTypeDescriptor ||
                    (this.RccPlacementTypeDescriptor != null &&
                    this.RccPlacementTypeDescriptor.Equals(input.RccPlacementTypeDescriptor))
                ) && 
                (
                    this.RccStateAbbreviationDescriptor == input.RccStateAbbreviationDescriptor ||
                    (this.RccStateAbbreviationDescriptor != null &&
                    this.RccStateAbbreviationDescriptor.Equals(input.RccStateAbbreviationDescriptor))
                ) && 
                (
                    this.RccCity == input.RccCity ||
                    (this.RccCity != null &&
                    this.RccCity.Equals(input.RccCity))
                ) && 
                (
                    this.RccNameOfInstitution == input.RccNameOfInstitution ||
                    (this.RccNameOfInstitution != null &&
                    this.RccNameOfInstitution.Equals(input.RccNameOfInstitution))
                ) && 
                (
                    this.RccCommunityProviderReference == input.RccCommunityProviderReference ||
                    (this.RccCommunityProviderReference != null &&
                    this.RccCommunityProviderReference.Equals(input.RccCommunityProviderReference))
                ) && 
                (
                    this.FapeResponsibleSchoolReference == input.FapeResponsibleSchoolReference ||
                    (this.FapeResponsibleSchoolReference != null &&
                    this.FapeResponsibleSchoolReference.Equals(input.FapeResponsibleSchoolReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Same scheme as the other models: start at 41, then for each non-null field multiply
            // by 59 and add its hash, letting overflow wrap. An all-null object hashes to 41.
            unchecked // Overflow is fine, just wrap
            {
                // Fields are folded in a fixed order, so swapping the same text between RccCity
                // and RccNameOfInstitution normally changes the hash.
                int hashCode = 41;
                if (this.RccPlacementTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.RccPlacementTypeDescriptor.GetHashCode();
                if (this.RccStateAbbreviationDescriptor != null)
                    hashCode = hashCode * 59 + this.RccStateAbbreviationDescriptor.GetHashCode();
                if (this.RccCity != null)
                    hashCode = hashCode * 59 + this.RccCity.GetHashCode();
                if (this.RccNameOfInstitution != null)
                    hashCode = hashCode * 59 + this.RccNameOfInstitution.GetHashCode();
                if (this.RccCommunityProviderReference != null)
                    hashCode = hashCode * 59 + this.RccCommunityProviderReference.GetHashCode();
                if (this.FapeResponsibleSchoolReference != null)
                    hashCode = hashCode * 59 + this.FapeResponsibleSchoolReference.GetHashCode();
                // String hashes can differ between process runs on newer .NET runtimes, so this
                // value should not be stored or compared across runs.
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
          // The check fails only above 306 characters, so a 306-character descriptor passes and a
          // 307-character one fails. Null is skipped.
          if (this.RccPlacementTypeDescriptor != null && this.RccPlacementTypeDescriptor.Length > 306)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RccPlacementTypeDescriptor, length must be less than 306.", new [] { "RccPlacementTypeDescriptor" });
          }

          // Uses the same 306-character inclusive limit as the placement-type descriptor.
          if (this.RccStateAbbreviationDescriptor != null && this.RccStateAbbreviationDescriptor.Length > 306)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RccStateAbbreviationDescriptor, length must be less than 306.", new [] { "RccStateAbbreviationDescriptor" });
          }

          // Together with the next check, a non-null RccCity must be 2 to 30 characters inclusive.
          // For example, "Ab" and a 30-character name pass, while 31 characters fail.
          if (this.RccCity != null && this.RccCity.Length > 30)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RccCity, length must be less than 30.", new [] { "RccCity" });
          }

          // An empty string has length 0 and fails here, while null skips both city checks. A
          // single-character city yields only this result.
          if (this.RccCity != null && this.RccCity.Length < 2)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RccCity, length must be greater than 2.", new [] { "RccCity" });
          }

          // Names up to 75 characters pass. There is no lower bound, so an empty name is accepted.
          if (this.RccNameOfInstitution != null && this.RccNameOfInstitution.Length > 75)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RccNameOfInstitution, length must be less than 75.", new [] { "RccNameOfInstitution" });
          }

            // Neither reference field is checked here: the school reference's presence is not
            // rechecked, and the nested objects' own validation is not called.
            yield break;
        }
    }
}
