/*
 * Holds one objective of a program evaluation as a serializable resource model: a required title,
 * a required reference to the parent evaluation, optional minimum and maximum numeric ratings, a
 * sort order, a list of rating levels, a description and the _etag and _lastModifiedDate metadata.
 * The public constructor enforces only the two required values, and every property can still be
 * changed afterwards through its public setter. ToString and ToJson render the current state, and
 * Equals and GetHashCode combine the properties field by field. The explicit
 * IValidatableObject.Validate checks string lengths and rating ranges lazily, yielding one
 * ValidationResult per broken rule.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// The DataMember names below set the JSON property names, including the underscore-prefixed
    /// _etag and _lastModifiedDate, and EmitDefaultValue=false leaves null properties out of the
    /// serialized output.
    /// </summary>
    [DataContract]
        public class RalvoBexProgramEvaluationObjective : IEquatable<RalvoBexProgramEvaluationObjective>, IValidatableObject
        {
        /// <summary>
        /// Newtonsoft.Json builds instances through this parameterless constructor, so objects read
        /// from JSON skip the null checks of the public constructor; a payload without a title or
        /// reference still deserializes, leaving those properties null.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationObjective() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationObjective" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="programEvaluationObjectiveTitle">programEvaluationObjectiveTitle. (required).</param>
        /// <param name="programEvaluationReference">programEvaluationReference (required).</param>
        /// <param name="objectiveMaxNumericRating">objectiveMaxNumericRating.</param>
        /// <param name="objectiveMinNumericRating">objectiveMinNumericRating.</param>
        /// <param name="objectiveSortOrder">objectiveSortOrder.</param>
        /// <param name="programEvaluationLevels">programEvaluationLevels.</param>
        /// <param name="programEvaluationObjectiveDescription">programEvaluationObjectiveDescription.</param>
        /// <param name="etag">etag.</param>
        /// <param name="lastModifiedDate">lastModifiedDate.</param>
        public RalvoBexProgramEvaluationObjective(string id = default(string), string programEvaluationObjectiveTitle = default(string), RalvoBexProgramEvaluationReference programEvaluationReference = default(RalvoBexProgramEvaluationReference), double? objectiveMaxNumericRating = default(double?), double? objectiveMinNumericRating = default(double?), int? objectiveSortOrder = default(int?), List<RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel> programEvaluationLevels = default(List<RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel>), string programEvaluationObjectiveDescription = default(string), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "programEvaluationObjectiveTitle" is required (not null)
            if (programEvaluationObjectiveTitle == null)
            {
                // The title is checked before the reference, so when both are null the exception
                // names only the title. InvalidDataException comes from System.IO and is separate
                // from the data-annotation results produced by Validate.
                throw new InvalidDataException("programEvaluationObjectiveTitle is a required property for RalvoBexProgramEvaluationObjective and cannot be null");
            }
            else
            {
                this.ProgramEvaluationObjectiveTitle = programEvaluationObjectiveTitle;
            }
            // to ensure "programEvaluationReference" is required (not null)
            if (programEvaluationReference == null)
            {
                throw new InvalidDataException("programEvaluationReference is a required property for RalvoBexProgramEvaluationObjective and cannot be null");
            }
            else
            {
                this.ProgramEvaluationReference = programEvaluationReference;
            }
            // The remaining arguments are optional and stored as given, null included; the list is
            // kept by reference, so later changes to the caller's list show through
            // ProgramEvaluationLevels.
            this.Id = id;
            this.ObjectiveMaxNumericRating = objectiveMaxNumericRating;
            this.ObjectiveMinNumericRating = objectiveMinNumericRating;
            this.ObjectiveSortOrder = objectiveSortOrder;
            this.ProgramEvaluationLevels = programEvaluationLevels;
            this.ProgramEvaluationObjectiveDescription = programEvaluationObjectiveDescription;
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationObjectiveTitle
        /// </summary>
        [DataMember(Name="programEvaluationObjectiveTitle", EmitDefaultValue=false)]
        public string ProgramEvaluationObjectiveTitle { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationReference
        /// </summary>
        [DataMember(Name="programEvaluationReference", EmitDefaultValue=false)]
        public RalvoBexProgramEvaluationReference ProgramEvaluationReference { get; set; }

        /// <summary>
        /// Gets or Sets ObjectiveMaxNumericRating
        /// </summary>
        [DataMember(Name="objectiveMaxNumericRating", EmitDefaultValue=false)]
        public double? ObjectiveMaxNumericRating { get; set; }

        /// <summary>
        /// Gets or Sets ObjectiveMinNumericRating
        /// </summary>
        [DataMember(Name="objectiveMinNumericRating", EmitDefaultValue=false)]
        public double? ObjectiveMinNumericRating { get; set; }

        /// <summary>
        /// Gets or Sets ObjectiveSortOrder
        /// </summary>
        [DataMember(Name="objectiveSortOrder", EmitDefaultValue=false)]
        public int? ObjectiveSortOrder { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationLevels
        /// </summary>
        [DataMember(Name="programEvaluationLevels", EmitDefaultValue=false)]
        public List<RalvoBexProgramEvaluationObjectiveProgramEvaluationLevel> ProgramEvaluationLevels { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationObjectiveDescription
        /// </summary>
        [DataMember(Name="programEvaluationObjectiveDescription", EmitDefaultValue=false)]
        public string ProgramEvaluationObjectiveDescription { get; set; }

        /// <summary>
        /// Gets or Sets Etag
        /// </summary>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Gets or Sets LastModifiedDate
        /// </summary>
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property goes on its own indented line; StringBuilder.Append(object) writes
            // nothing for a null value, so an unset property shows as a bare label such as "Id: ".
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationObjective {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProgramEvaluationObjectiveTitle: ").Append(ProgramEvaluationObjectiveTitle).Append("\n");
            sb.Append("  ProgramEvaluationReference: ").Append(ProgramEvaluationReference).Append("\n");
            sb.Append("  ObjectiveMaxNumericRating: ").Append(ObjectiveMaxNumericRating).Append("\n");
            sb.Append("  ObjectiveMinNumericRating: ").Append(ObjectiveMinNumericRating).Append("\n");
            sb.Append("  ObjectiveSortOrder: ").Append(ObjectiveSortOrder).Append("\n");
            // List does not override ToString, so this line prints the list's type name rather
            // than the rating levels it holds.
            sb.Append("  ProgramEvaluationLevels: ").Append(ProgramEvaluationLevels).Append("\n");
            sb.Append("  ProgramEvaluationObjectiveDescription: ").Append(ProgramEvaluationObjectiveDescription).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the current instance with indented formatting, so property names and the
            // omission of nulls follow the DataMember attributes; the method is virtual, so a
            // derived type can change the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any object that is not of this type or a subclass, and
            // the typed Equals returns false for null, so comparing with a string or another model
            // gives false.
            return this.Equals(input as RalvoBexProgramEvaluationObjective);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationObjective instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationObjective to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationObjective input)
        {
            if (input == null)
                return false;

            // A property matches when both sides are the same reference or both null (the ==
            // test), or when this side is non-null and its Equals accepts the other; a null here
            // against a value there fails both tests. For nullable doubles Equals differs from ==:
            // two NaN ratings fail == but pass Equals, so they count as equal. The rating levels
            // go through SequenceEqual, which needs both lists non-null, of the same length and
            // equal element by element in the same order, using the level type's field-by-field
            // Equals.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.ProgramEvaluationObjectiveTitle == input.ProgramEvaluationObjectiveTitle ||
                    (this.ProgramEvaluationObjectiveTitle != null &&
                    this.ProgramEvaluationObjectiveTitle.Equals(input.ProgramEvaluationObjectiveTitle))
                ) && 
                (
                    this.ProgramEvaluationReference == input.ProgramEvaluationReference ||
                    (this.ProgramEvaluationReference != null &&
                    this.ProgramEvaluationReference.Equals(input.ProgramEvaluationReference))
                ) && 
                (
                    this.ObjectiveMaxNumericRating == input.ObjectiveMaxNumericRating ||
                    (this.ObjectiveMaxNumericRating != null &&
                    this.ObjectiveMaxNumericRating.Equals(input.ObjectiveMaxNumericRating))
                ) && 
                (
                    this.ObjectiveMinNumericRating == input.ObjectiveMinNumericRating ||
                    (this.ObjectiveMinNumericRating != null &&
                    this.ObjectiveMinNumericRating.Equals(input.ObjectiveMinNumericRating))
                ) && 
                (
                    this.ObjectiveSortOrder == input.ObjectiveSortOrder ||
                    (this.ObjectiveSortOrder != null &&
                    this.ObjectiveSortOrder.Equals(input.ObjectiveSortOrder))
                ) && 
                (
                    this.ProgramEvaluationLevels == input.ProgramEvaluationLevels ||
                    this.ProgramEvaluationLevels != null &&
                    input.ProgramEvaluationLevels != null &&
                    this.ProgramEvaluationLevels.SequenceEqual(input.ProgramEvaluationLevels)
                ) && 
                (
                    this.ProgramEvaluationObjectiveDescription == input.ProgramEvaluationObjectiveDescription ||
                    (this.ProgramEvaluationObjectiveDescription != null &&
                    this.ProgramEvaluationObjectiveDescription.Equals(input.ProgramEvaluationObjectiveDescription))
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
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // With up to ten fields, 41 multiplied by 59 ten times is far beyond int range, so a
            // checked build would throw OverflowException without this block.
            unchecked // Overflow is fine, just wrap
            {
                // Starting from 41, each non-null property multiplies the running value by 59 and
                // adds its own hash, and a null property is skipped entirely. With only Id set,
                // the result is 41 * 59 + Id.GetHashCode(), that is 2419 plus the string hash.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.ProgramEvaluationObjectiveTitle != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationObjectiveTitle.GetHashCode();
                if (this.ProgramEvaluationReference != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationReference.GetHashCode();
                if (this.ObjectiveMaxNumericRating != null)
                    hashCode = hashCode * 59 + this.ObjectiveMaxNumericRating.GetHashCode();
                if (this.ObjectiveMinNumericRating != null)
                    hashCode = hashCode * 59 + this.ObjectiveMinNumericRating.GetHashCode();
                if (this.ObjectiveSortOrder != null)
                    hashCode = hashCode * 59 + this.ObjectiveSortOrder.GetHashCode();
                if (this.ProgramEvaluationLevels != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationLevels.GetHashCode();
                if (this.ProgramEvaluationObjectiveDescription != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationObjectiveDescription.GetHashCode();
                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hashCode = hashCode * 59 + this.LastModifiedDate.GetHashCode();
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
            // ProgramEvaluationObjectiveTitle (string) maxLength
            if(this.ProgramEvaluationObjectiveTitle != null && this.ProgramEvaluationObjectiveTitle.Length > 50)
            {
                // Titles up to 50 characters pass and 51 fail. A null title is not reported here,
                // even though the constructor demands one. Being an explicit interface member,
                // this method is reached through IValidatableObject, for example by the
                // DataAnnotations Validator.
                yield return new ValidationResult("Invalid value for ProgramEvaluationObjectiveTitle, length must be less than 50.", new [] { "ProgramEvaluationObjectiveTitle" });
            }

            // ObjectiveMaxNumericRating (double?) maximum
            if(this.ObjectiveMaxNumericRating > (double?)999.999)
            {
                // Comparing a null double? with a number yields false, so an unset rating produces
                // no error, and NaN fails both comparisons and passes too. The bounds 999.999 and
                // -999.999 themselves are accepted.
                yield return new ValidationResult("Invalid value for ObjectiveMaxNumericRating, must be a value less than or equal to 999.999.", new [] { "ObjectiveMaxNumericRating" });
            }

            // ObjectiveMaxNumericRating (double?) minimum
            if(this.ObjectiveMaxNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for ObjectiveMaxNumericRating, must be a value greater than or equal to -999.999.", new [] { "ObjectiveMaxNumericRating" });
            }

            // ObjectiveMinNumericRating (double?) maximum
            if(this.ObjectiveMinNumericRating > (double?)999.999)
            {
                // The minimum rating gets the same bounds as the maximum; the two are checked
                // separately and never against each other, so a minimum above the maximum yields
                // no result.
                yield return new ValidationResult("Invalid value for ObjectiveMinNumericRating, must be a value less than or equal to 999.999.", new [] { "ObjectiveMinNumericRating" });
            }

            // ObjectiveMinNumericRating (double?) minimum
            if(this.ObjectiveMinNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for ObjectiveMinNumericRating, must be a value greater than or equal to -999.999.", new [] { "ObjectiveMinNumericRating" });
            }

            // ProgramEvaluationObjectiveDescription (string) maxLength
            if(this.ProgramEvaluationObjectiveDescription != null && this.ProgramEvaluationObjectiveDescription.Length > 255)
            {
                // Descriptions up to 255 characters pass. The nested reference and the rating
                // levels are not walked, so their own Validate rules run only if a caller
                // validates them separately.
                yield return new ValidationResult("Invalid value for ProgramEvaluationObjectiveDescription, length must be less than 255.", new [] { "ProgramEvaluationObjectiveDescription" });
            }

            // Because the method is an iterator, none of these checks runs until the caller
            // enumerates the results; an instance breaking no rule yields an empty sequence.
            yield break;
        }
    }

}
