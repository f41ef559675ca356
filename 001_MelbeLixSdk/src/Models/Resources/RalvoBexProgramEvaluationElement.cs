/*
 * Models one element of a program evaluation, requiring a title and a reference to its evaluation.
 * It also carries an optional objective reference, rating bounds, sort order, description, list of
 * levels and _etag/_lastModifiedDate metadata. Direct construction enforces the two required
 * values by throwing, while JSON input goes through the protected constructor and skips that.
 * Equality and hashing cover all eleven properties in matching order, and Validate applies length
 * and range limits to the title, ratings and description.
 */
namespace MelbeLix.Sdk.Models.Resources
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    

    [DataContract]
    public class RalvoBexProgramEvaluationElement : IEquatable<RalvoBexProgramEvaluationElement>, IValidatableObject
    {
        /// <summary>
        /// Json.NET uses this constructor when parsing. The title and evaluation reference can
        /// therefore be null on deserialized instances, even though the public constructor forbids
        /// it.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationElement() { }
        /// <summary>
        /// Checks the title first, then the evaluation reference; with both null, the exception
        /// names only the title. The objective reference is optional and, unlike the evaluation
        /// reference, may be null. Every parameter defaults to null, so the two required ones must
        /// be passed explicitly.
        /// </summary>
        public RalvoBexProgramEvaluationElement(string id = default(string), string programEvaluationElementTitle = default(string), RalvoBexProgramEvaluationObjectiveReference programEvaluationObjectiveReference = default(RalvoBexProgramEvaluationObjectiveReference), RalvoBexProgramEvaluationReference programEvaluationReference = default(RalvoBexProgramEvaluationReference), double? elementMaxNumericRating = default(double?), double? elementMinNumericRating = default(double?), int? elementSortOrder = default(int?), string programEvaluationElementDescription = default(string), List<RalvoBexProgramEvaluationElementProgramEvaluationLevel> programEvaluationLevels = default(List<RalvoBexProgramEvaluationElementProgramEvaluationLevel>), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "programEvaluationElementTitle" is required (not null)
            if (programEvaluationElementTitle == null)
            {
                throw new InvalidDataException("programEvaluationElementTitle is a required property for RalvoBexProgramEvaluationElement and cannot be null");
            }
            else
            {
                this.ProgramEvaluationElementTitle = programEvaluationElementTitle;
            }
            // to ensure "programEvaluationReference" is required (not null)
            if (programEvaluationReference == null)
            {
                // The evaluation reference is stored as given; its own fields are not examined
                // here.
                throw new InvalidDataException("programEvaluationReference is a required property for RalvoBexProgramEvaluationElement and cannot be null");
            }
            else
            {
                this.ProgramEvaluationReference = programEvaluationReference;
            }
            // Optional values are assigned only after both required checks pass, nulls included.
            // The levels list is stored by reference, so the caller and this instance share it.
            this.Id = id;
            this.ProgramEvaluationObjectiveReference = programEvaluationObjectiveReference;
            this.ElementMaxNumericRating = elementMaxNumericRating;
            this.ElementMinNumericRating = elementMinNumericRating;
            this.ElementSortOrder = elementSortOrder;
            this.ProgramEvaluationElementDescription = programEvaluationElementDescription;
            this.ProgramEvaluationLevels = programEvaluationLevels;
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }

        
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        
        [DataMember(Name="programEvaluationElementTitle", EmitDefaultValue=false)]
        public string ProgramEvaluationElementTitle { get; set; }

        
        /// <summary>
        /// Optional link that is left out of JSON when null.
        /// </summary>
        [DataMember(Name="programEvaluationObjectiveReference", EmitDefaultValue=false)]
        public RalvoBexProgramEvaluationObjectiveReference ProgramEvaluationObjectiveReference { get; set; }

        
        [DataMember(Name="programEvaluationReference", EmitDefaultValue=false)]
        public RalvoBexProgramEvaluationReference ProgramEvaluationReference { get; set; }

        
        /// <summary>
        /// Unset ratings stay null, are omitted from JSON, and pass Validate.
        /// </summary>
        [DataMember(Name="elementMaxNumericRating", EmitDefaultValue=false)]
        public double? ElementMaxNumericRating { get; set; }

        
        [DataMember(Name="elementMinNumericRating", EmitDefaultValue=false)]
        public double? ElementMinNumericRating { get; set; }

        
        /// <summary>
        /// Nullable sort order with no range check in Validate, so any int, including negatives,
        /// passes.
        /// </summary>
        [DataMember(Name="elementSortOrder", EmitDefaultValue=false)]
        public int? ElementSortOrder { get; set; }

        
        [DataMember(Name="programEvaluationElementDescription", EmitDefaultValue=false)]
        public string ProgramEvaluationElementDescription { get; set; }

        
        /// <summary>
        /// Omitted from JSON when null, but an empty list is not a default value and is still
        /// written as an empty array.
        /// </summary>
        [DataMember(Name="programEvaluationLevels", EmitDefaultValue=false)]
        public List<RalvoBexProgramEvaluationElementProgramEvaluationLevel> ProgramEvaluationLevels { get; set; }

        
        /// <summary>
        /// Serialized as "_etag" and "_lastModifiedDate"; the C# names drop the underscore.
        /// </summary>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Produces debug text with one property per line. Null members show as empty, references
        /// print their own ToString, and the level list prints the List type name rather than its
        /// entries.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationElement {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProgramEvaluationElementTitle: ").Append(ProgramEvaluationElementTitle).Append("\n");
            sb.Append("  ProgramEvaluationObjectiveReference: ").Append(ProgramEvaluationObjectiveReference).Append("\n");
            sb.Append("  ProgramEvaluationReference: ").Append(ProgramEvaluationReference).Append("\n");
            sb.Append("  ElementMaxNumericRating: ").Append(ElementMaxNumericRating).Append("\n");
            sb.Append("  ElementMinNumericRating: ").Append(ElementMinNumericRating).Append("\n");
            sb.Append("  ElementSortOrder: ").Append(ElementSortOrder).Append("\n");
            sb.Append("  ProgramEvaluationElementDescription: ").Append(ProgramEvaluationElementDescription).Append("\n");
            sb.Append("  ProgramEvaluationLevels: ").Append(ProgramEvaluationLevels).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        public virtual string ToJson()
        {
            // Produces indented JSON built from the DataMember names, with null members omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        public override bool Equals(object input)
        {
            // Null input and other types both become null through the as cast, giving false.
            // Derived-class instances are compared on these properties.
            return Equals(input as RalvoBexProgramEvaluationElement);
        }

        public bool Equals(RalvoBexProgramEvaluationElement input)
        {
            if (input == null)
                return false;

            // All properties must match. Each check accepts equal references first, which covers
            // two nulls, then calls Equals on this side's value. ElementSortOrder compares int
            // values, and the two reference members defer to their types' Equals. The level lists
            // count as equal only when they are the same list, or both non-null with equal
            // elements in the same order, so null versus empty differs.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.ProgramEvaluationElementTitle == input.ProgramEvaluationElementTitle ||
                    (this.ProgramEvaluationElementTitle != null &&
                    this.ProgramEvaluationElementTitle.Equals(input.ProgramEvaluationElementTitle))
                ) && 
                (
                    this.ProgramEvaluationObjectiveReference == input.ProgramEvaluationObjectiveReference ||
                    (this.ProgramEvaluationObjectiveReference != null &&
                    this.ProgramEvaluationObjectiveReference.Equals(input.ProgramEvaluationObjectiveReference))
                ) && 
                (
                    this.ProgramEvaluationReference == input.ProgramEvaluationReference ||
                    (this.ProgramEvaluationReference != null &&
                    this.ProgramEvaluationReference.Equals(input.ProgramEvaluationReference))
                ) && 
                (
                    this.ElementMaxNumericRating == input.ElementMaxNumericRating ||
                    (this.ElementMaxNumericRating != null &&
                    this.ElementMaxNumericRating.Equals(input.ElementMaxNumericRating))
                ) && 
                (
                    this.ElementMinNumericRating == input.ElementMinNumericRating ||
                    (this.ElementMinNumericRating != null &&
                    this.ElementMinNumericRating.Equals(input.ElementMinNumericRating))
                ) && 
                (
                    this.ElementSortOrder == input.ElementSortOrder ||
                    (this.ElementSortOrder != null &&
                    this.ElementSortOrder.Equals(input.ElementSortOrder))
                ) && 
                (
                    this.ProgramEvaluationElementDescription == input.ProgramEvaluationElementDescription ||
                    (this.ProgramEvaluationElementDescription != null &&
                    this.ProgramEvaluationElementDescription.Equals(input.ProgramEvaluationElementDescription))
                ) && 
                (
                    this.ProgramEvaluationLevels == input.ProgramEvaluationLevels ||
                    this.ProgramEvaluationLevels != null &&
                    input.ProgramEvaluationLevels != null &&
                    this.ProgramEvaluationLevels.SequenceEqual(input.ProgramEvaluationLevels)
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                ) && 
                (
                    this.LastModifiedDate == input.LastModifiedDate ||
                    (this.LastModifiedDate != null &&
                    this.LastModifiedDate.Equals(input.LastModifiedDate))
                );

        }

        /// <summary>
        /// Folds each non-null property into a running value: start at 41, multiply by 59, then add
        /// the member's hash, with overflow wrapping under unchecked. With only the title set, the
        /// result is 41*59 + title hash = 2419 + title hash. Each further non-null member repeats
        /// the multiply-and-add in property order.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked 
            {
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = (hashCode * 59) + this.Id.GetHashCode();
                if (this.ProgramEvaluationElementTitle != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationElementTitle.GetHashCode();
                if (this.ProgramEvaluationObjectiveReference != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationObjectiveReference.GetHashCode();
                if (this.ProgramEvaluationReference != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationReference.GetHashCode();
                if (this.ElementMaxNumericRating != null)
                    hashCode = (hashCode * 59) + this.ElementMaxNumericRating.GetHashCode();
                if (this.ElementMinNumericRating != null)
                    hashCode = (hashCode * 59) + this.ElementMinNumericRating.GetHashCode();
                if (this.ElementSortOrder != null)
                    hashCode = (hashCode * 59) + this.ElementSortOrder.GetHashCode();
                if (this.ProgramEvaluationElementDescription != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationElementDescription.GetHashCode();
                if (this.ProgramEvaluationLevels != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationLevels.GetHashCode();
                if (this.Etag != null)
                    hashCode = (hashCode * 59) + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hashCode = (hashCode * 59) + this.LastModifiedDate.GetHashCode();
                return hashCode;
            }
        }

        
        
        /// <summary>
        /// Reached through Validator or a cast to IValidatableObject. Each failing check yields its
        /// own result, and later checks still run. Referenced objects and level items are not
        /// validated, the sort order has no limit, and a null title yields nothing.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            
            // ProgramEvaluationElementTitle (string) maxLength
            if(this.ProgramEvaluationElementTitle != null && this.ProgramEvaluationElementTitle.Length > 50)
            {
                // 50 characters pass; a 51-character title produces this result.
                yield return new ValidationResult("Invalid value for ProgramEvaluationElementTitle, length must be less than 50.", new [] { "ProgramEvaluationElementTitle" });
            }

            
            // ElementMaxNumericRating (double?) maximum
            if(this.ElementMaxNumericRating > (double?)999.999)
            {
                // Null compares false in lifted comparisons, so an unset rating passes. 999.999
                // passes and 1000 fails.
                yield return new ValidationResult("Invalid value for ElementMaxNumericRating, must be a value less than or equal to 999.999.", new [] { "ElementMaxNumericRating" });
            }
                
            // ElementMaxNumericRating (double?) minimum
            if(this.ElementMaxNumericRating < (double?)-999.999)
            {
                // Lower bound: -999.999 passes and -1000 yields this result. The max and min
                // ratings are each bounded alone and are never checked against each other.
                yield return new ValidationResult("Invalid value for ElementMaxNumericRating, must be a value greater than or equal to -999.999.", new [] { "ElementMaxNumericRating" });
            }

            
            // ElementMinNumericRating (double?) maximum
            if(this.ElementMinNumericRating > (double?)999.999)
            {
                // Same bounds as the maximum rating, inclusive at both ends.
                yield return new ValidationResult("Invalid value for ElementMinNumericRating, must be a value less than or equal to 999.999.", new [] { "ElementMinNumericRating" });
            }
                
            // ElementMinNumericRating (double?) minimum
            if(this.ElementMinNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for ElementMinNumericRating, must be a value greater than or equal to -999.999.", new [] { "ElementMinNumericRating" });
            }

            
            // ProgramEvaluationElementDescription (string) maxLength
            if(this.ProgramEvaluationElementDescription != null && this.ProgramEvaluationElementDescription.Length > 255)
            {
                // 255 characters pass; a 256-character description produces this result.
                yield return new ValidationResult("Invalid value for ProgramEvaluationElementDescription, length must be less than 255.", new [] { "ProgramEvaluationElementDescription" });
            }

            yield break;
        }
        
    }
}
