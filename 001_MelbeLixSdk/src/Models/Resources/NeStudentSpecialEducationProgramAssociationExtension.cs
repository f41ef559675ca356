/*
 * Holds four optional properties of a data-contract model, with text and indented JSON output,
 * member-by-member equality, a matching hash and length checks on the two string descriptors. Its
 * only constructor stores whatever it is given, nulls included, and every property has a public
 * setter, so no combination of values is rejected before Validate runs. Equals and GetHashCode
 * read the same four properties, and Validate reports each over-long descriptor as a separate
 * result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// NeStudentSpecialEducationProgramAssociationExtension
    /// </summary>
    [DataContract]
    public class NeStudentSpecialEducationProgramAssociationExtension : IEquatable<NeStudentSpecialEducationProgramAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSpecialEducationProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="placementTypeDescriptor">placementTypeDescriptor.</param>
        /// <param name="specialEducationProgramDescriptor">specialEducationProgramDescriptor.</param>
        /// <param name="initialSpecialEducationEntryDate">initialSpecialEducationEntryDate.</param>
        /// <param name="toTakeAlternateAssessment">toTakeAlternateAssessment.</param>
        public NeStudentSpecialEducationProgramAssociationExtension(string placementTypeDescriptor = default(string), string specialEducationProgramDescriptor = default(string), DateTime? initialSpecialEducationEntryDate = default(DateTime?), bool? toTakeAlternateAssessment = default(bool?))
        {
            // No argument is checked, and a caller may pass every parameter as null. With no
            // parameterless constructor, Json.NET can bind JSON values to these parameters by
            // name.
            this.PlacementTypeDescriptor = placementTypeDescriptor;
            this.SpecialEducationProgramDescriptor = specialEducationProgramDescriptor;
            // InitialSpecialEducationEntryDate goes to and from JSON through SwaggerDateConverter,
            // named on the property, rather than through Json.NET's default date handling.
            this.InitialSpecialEducationEntryDate = initialSpecialEducationEntryDate;
            // A null ToTakeAlternateAssessment is a third state distinct from false, and Equals
            // and GetHashCode treat it that way.
            this.ToTakeAlternateAssessment = toTakeAlternateAssessment;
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
            // A set date prints through DateTime.ToString, so its text follows the thread's
            // current culture; an unset one prints as nothing.
            sb.Append("  InitialSpecialEducationEntryDate: ").Append(InitialSpecialEducationEntryDate).Append("\n");
            sb.Append("  ToTakeAlternateAssessment: ").Append(ToTakeAlternateAssessment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET, so the entry date passes through its converter here, while
            // ToString above does not use that converter.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast maps null, and objects of other types, to null, so they compare unequal.
            return this.Equals(input as NeStudentSpecialEducationProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSpecialEducationProgramAssociationExtension input)
        {
            if (input == null)
            {
                return false;
            }
            // Strings match by ==, an ordinal, case-sensitive value comparison, so "Abc" and "abc"
            // differ. Dates match when their ticks are equal; DateTime equality ignores Kind, so
            // the same tick count marked Utc and Local counts as equal. For the bool, null and
            // false are different values.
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
                // Seed 41, then hash * 59 + member hash for each non-null property in order. With
                // only ToTakeAlternateAssessment set to true, whose hash is 1, the result is 41 *
                // 59 + 1 = 2420. String hashes may differ between process runs on runtimes that
                // randomize them, so this value should not be stored.
                int hash = 41;
                if (this.PlacementTypeDescriptor != null)
                    hash = hash * 59 + this.PlacementTypeDescriptor.GetHashCode();
                if (this.SpecialEducationProgramDescriptor != null)
                    hash = hash * 59 + this.SpecialEducationProgramDescriptor.GetHashCode();
                if (this.InitialSpecialEducationEntryDate != null)
                    hash = hash * 59 + this.InitialSpecialEducationEntryDate.GetHashCode();
                if (this.ToTakeAlternateAssessment != null)
                    hash = hash * 59 + this.ToTakeAlternateAssessment.GetHashCode();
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
            // PlacementTypeDescriptor (string) maxLength
            if(this.PlacementTypeDescriptor != null && this.PlacementTypeDescriptor.Length > 306)
            {
                // The check is Length > 306, so a descriptor of 306 characters passes and one of
                // 307 yields this result. Null passes, and there is no minimum, so an empty string
                // passes too.
                yield return new ValidationResult("Invalid value for PlacementTypeDescriptor, length must be less than 306.", new [] { "PlacementTypeDescriptor" });
            }

            // SpecialEducationProgramDescriptor (string) maxLength
            if(this.SpecialEducationProgramDescriptor != null && this.SpecialEducationProgramDescriptor.Length > 306)
            {
                // This is checked independently of the first descriptor, so one enumeration can
                // yield both results, each naming its own member.
                yield return new ValidationResult("Invalid value for SpecialEducationProgramDescriptor, length must be less than 306.", new [] { "SpecialEducationProgramDescriptor" });
            }
        }
    }
}
