/*
 * Holds four optional values of an extension to a student's special education program association
 * and moves them to and from JSON. Every member is nullable, and the DataMember attributes give
 * the camel-case JSON keys, with null members left out of the output. Equals and GetHashCode read
 * the same four properties, so two instances that compare equal also hash alike. Length rules live
 * only in Validate and run only when a caller asks for validation, not on construction or
 * assignment.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    [DataContract]
    public class NeStudentSpecialEducationProgramAssociationExtension : IEquatable<NeStudentSpecialEducationProgramAssociationExtension>, IValidatableObject
    { 
        /// <summary>
        /// Every argument defaults to null, so a call with no arguments yields an object whose four
        /// properties are all null, and no length check happens here.
        /// </summary>
        public NeStudentSpecialEducationProgramAssociationExtension(string PlacementTypeDescriptor = null, string SpecialEducationProgramDescriptor = null, DateTime? InitialSpecialEducationEntryDate = null, bool? ToTakeAlternateAssessment = null)
        {
            this.PlacementTypeDescriptor = PlacementTypeDescriptor;
            this.SpecialEducationProgramDescriptor = SpecialEducationProgramDescriptor;
            this.InitialSpecialEducationEntryDate = InitialSpecialEducationEntryDate;
            this.ToTakeAlternateAssessment = ToTakeAlternateAssessment;
        }
        
        /// <summary>
        /// Gets or Sets PlacementTypeDescriptor
        /// </summary>
        [DataMember(Name="placementTypeDescriptor", EmitDefaultValue=false)]
        public string PlacementTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets SpecialEducationProgramDescriptor
        /// </summary>
        [DataMember(Name="specialEducationProgramDescriptor", EmitDefaultValue=false)]
        public string SpecialEducationProgramDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets InitialSpecialEducationEntryDate
        /// </summary>
        [DataMember(Name="initialSpecialEducationEntryDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? InitialSpecialEducationEntryDate { get; set; }

        /// <summary>
        /// Gets or Sets ToTakeAlternateAssessment
        /// </summary>
        [DataMember(Name="toTakeAlternateAssessment", EmitDefaultValue=false)]
        public bool? ToTakeAlternateAssessment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeStudentSpecialEducationProgramAssociationExtension {\n");
            sb.Append("  PlacementTypeDescriptor: ").Append(PlacementTypeDescriptor).Append("\n");
            sb.Append("  SpecialEducationProgramDescriptor: ").Append(SpecialEducationProgramDescriptor).Append("\n");
            // A null date appends nothing, leaving the label followed directly by the newline,
            // while a set date is written with the current culture's default DateTime format.
            sb.Append("  InitialSpecialEducationEntryDate: ").Append(InitialSpecialEducationEntryDate).Append("\n");
            sb.Append("  ToTakeAlternateAssessment: ").Append(ToTakeAlternateAssessment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Newtonsoft honors the DataContract attributes, so keys are the DataMember names,
            // null members are skipped, and the date goes through SwaggerDateConverter.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for any other type, so comparing against a string or null
            // returns false through the null check in the typed overload.
            return this.Equals(input as NeStudentSpecialEducationProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSpecialEducationProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSpecialEducationProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSpecialEducationProgramAssociationExtension input)
        {
            // A null argument is never equal, while an instance compared with itself runs through
            // the property checks and returns true.
            if (input == null)
                return false;

            // Each property matches when both sides are null or both hold equal values; a null
            // PlacementTypeDescriptor against "x" fails both the == test and the null guard, so
            // the result is false. The string checks are ordinal and case-sensitive.
            return 
                (
                    this.PlacementTypeDescriptor == input.PlacementTypeDescriptor ||
                    (this.PlacementTypeDescriptor != null &&
                    this.PlacementTypeDescriptor.Equals(input.PlacementTypeDescriptor))
                ) && 
                (
                    this.SpecialEducationProgramDescriptor == input.SpecialEducationProgramDescriptor ||
                    (this.SpecialEducationProgramDescriptor != null &&
                    this.SpecialEducationProgramDescriptor.Equals(input.SpecialEducationProgramDescriptor))
                ) && 
                (
                    this.InitialSpecialEducationEntryDate == input.InitialSpecialEducationEntryDate ||
                    (this.InitialSpecialEducationEntryDate != null &&
                    this.InitialSpecialEducationEntryDate.Equals(input.InitialSpecialEducationEntryDate))
                ) && 
                (
                    this.ToTakeAlternateAssessment == input.ToTakeAlternateAssessment ||
                    (this.ToTakeAlternateAssessment != null &&
                    this.ToTakeAlternateAssessment.Equals(input.ToTakeAlternateAssessment))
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
                // Starts at 41 and folds each set property in as hash * 59 + value, in declaration
                // order, inside unchecked so overflow wraps instead of throwing.
                int hashCode = 41;
                // Null properties are skipped, so an all-null instance hashes to 41, and with only
                // ToTakeAlternateAssessment set to true the result is 41 * 59 + 1 = 2420.
                if (this.PlacementTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.PlacementTypeDescriptor.GetHashCode();
                if (this.SpecialEducationProgramDescriptor != null)
                    hashCode = hashCode * 59 + this.SpecialEducationProgramDescriptor.GetHashCode();
                if (this.InitialSpecialEducationEntryDate != null)
                    hashCode = hashCode * 59 + this.InitialSpecialEducationEntryDate.GetHashCode();
                if (this.ToTakeAlternateAssessment != null)
                    hashCode = hashCode * 59 + this.ToTakeAlternateAssessment.GetHashCode();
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
             // PlacementTypeDescriptor (string) maxLength
             if(this.PlacementTypeDescriptor != null && this.PlacementTypeDescriptor.Length > 306)
             {
                // Validate is an iterator, so these checks run only as the caller enumerates; both
                // can fire, giving zero, one or two results. A length of 306 passes and 307 yields
                // this result, and the date and flag are not checked at all.
                yield return new ValidationResult("Invalid value for PlacementTypeDescriptor, length must be less than 306.", new [] { "PlacementTypeDescriptor" });
             }
             // SpecialEducationProgramDescriptor (string) maxLength
             if(this.SpecialEducationProgramDescriptor != null && this.SpecialEducationProgramDescriptor.Length > 306)
             {
                // Uses the same limit as the first check and names
                // SpecialEducationProgramDescriptor as the member, so a caller can tie each result
                // to its own property.
                yield return new ValidationResult("Invalid value for SpecialEducationProgramDescriptor, length must be less than 306.", new [] { "SpecialEducationProgramDescriptor" });
             }
             yield break;
        }
    }
}
