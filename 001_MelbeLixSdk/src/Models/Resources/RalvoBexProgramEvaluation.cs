/*
 * Models a program evaluation resource: required period, title and type descriptors plus a program
 * reference, with an optional id, numeric rating bounds, a list of levels, a description and
 * _etag/_lastModifiedDate metadata. Code that builds one directly goes through the public
 * constructor, which throws on any missing required value. Json.NET instead uses the protected
 * constructor and fills properties from the payload. Equals and GetHashCode walk the same eleven
 * properties in the same order, and Validate checks string lengths and rating ranges separately
 * from construction.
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
    public class RalvoBexProgramEvaluation : IEquatable<RalvoBexProgramEvaluation>, IValidatableObject
    {
        /// <summary>
        /// Json.NET chooses this constructor for deserialization. None of the required-value checks
        /// run for parsed JSON, so required properties can be null on such instances.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramEvaluation() { }
        /// <summary>
        /// Required arguments are checked in order: period descriptor, title, type descriptor, then
        /// program reference. The first null one throws InvalidDataException, so the message names
        /// only that one. Every parameter defaults to null, so callers must pass the required ones
        /// explicitly.
        /// </summary>
        public RalvoBexProgramEvaluation(string id = default(string), string programEvaluationPeriodDescriptor = default(string), string programEvaluationTitle = default(string), string programEvaluationTypeDescriptor = default(string), RalvoBexProgramReference programReference = default(RalvoBexProgramReference), double? evaluationMaxNumericRating = default(double?), double? evaluationMinNumericRating = default(double?), List<RalvoBexProgramEvaluationLevel> levels = default(List<RalvoBexProgramEvaluationLevel>), string programEvaluationDescription = default(string), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "programEvaluationPeriodDescriptor" is required (not null)
            if (programEvaluationPeriodDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationPeriodDescriptor is a required property for RalvoBexProgramEvaluation and cannot be null");
            }
            else
            {
                this.ProgramEvaluationPeriodDescriptor = programEvaluationPeriodDescriptor;
            }
            // to ensure "programEvaluationTitle" is required (not null)
            if (programEvaluationTitle == null)
            {
                throw new InvalidDataException("programEvaluationTitle is a required property for RalvoBexProgramEvaluation and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTitle = programEvaluationTitle;
            }
            // to ensure "programEvaluationTypeDescriptor" is required (not null)
            if (programEvaluationTypeDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationTypeDescriptor is a required property for RalvoBexProgramEvaluation and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTypeDescriptor = programEvaluationTypeDescriptor;
            }
            // to ensure "programReference" is required (not null)
            if (programReference == null)
            {
                // The reference object is stored as given; its own contents are not checked here.
                throw new InvalidDataException("programReference is a required property for RalvoBexProgramEvaluation and cannot be null");
            }
            else
            {
                this.ProgramReference = programReference;
            }
            // These optional values are assigned as given, including null, and only after all four
            // required checks have passed. The Levels list is kept by reference, so later changes
            // to the caller's list show up in this instance.
            this.Id = id;
            this.EvaluationMaxNumericRating = evaluationMaxNumericRating;
            this.EvaluationMinNumericRating = evaluationMinNumericRating;
            this.Levels = levels;
            this.ProgramEvaluationDescription = programEvaluationDescription;
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }

        
        /// <summary>
        /// Serialized as "id". With EmitDefaultValue=false, which Json.NET honors for DataContract
        /// members, a null Id is left out of the JSON.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        
        [DataMember(Name="programEvaluationPeriodDescriptor", EmitDefaultValue=false)]
        public string ProgramEvaluationPeriodDescriptor { get; set; }

        
        [DataMember(Name="programEvaluationTitle", EmitDefaultValue=false)]
        public string ProgramEvaluationTitle { get; set; }

        
        [DataMember(Name="programEvaluationTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramEvaluationTypeDescriptor { get; set; }

        
        [DataMember(Name="programReference", EmitDefaultValue=false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        
        /// <summary>
        /// The rating bounds are nullable; null means unset, is omitted from serialized output, and
        /// passes Validate.
        /// </summary>
        [DataMember(Name="evaluationMaxNumericRating", EmitDefaultValue=false)]
        public double? EvaluationMaxNumericRating { get; set; }

        
        [DataMember(Name="evaluationMinNumericRating", EmitDefaultValue=false)]
        public double? EvaluationMinNumericRating { get; set; }

        
        [DataMember(Name="levels", EmitDefaultValue=false)]
        public List<RalvoBexProgramEvaluationLevel> Levels { get; set; }

        
        [DataMember(Name="programEvaluationDescription", EmitDefaultValue=false)]
        public string ProgramEvaluationDescription { get; set; }

        
        /// <summary>
        /// The metadata members use leading-underscore JSON names ("_etag", "_lastModifiedDate")
        /// that differ from the C# property names, so JSON payloads must use the underscore forms.
        /// </summary>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Builds multi-line debug text. StringBuilder.Append(object) appends nothing for null, so
        /// unset properties show an empty value. ProgramReference prints its own ToString, and
        /// Levels prints the List type name rather than its items. Numbers and dates use the
        /// current culture's formatting.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluation {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ProgramEvaluationPeriodDescriptor: ").Append(ProgramEvaluationPeriodDescriptor).Append("\n");
            sb.Append("  ProgramEvaluationTitle: ").Append(ProgramEvaluationTitle).Append("\n");
            sb.Append("  ProgramEvaluationTypeDescriptor: ").Append(ProgramEvaluationTypeDescriptor).Append("\n");
            sb.Append("  ProgramReference: ").Append(ProgramReference).Append("\n");
            sb.Append("  EvaluationMaxNumericRating: ").Append(EvaluationMaxNumericRating).Append("\n");
            sb.Append("  EvaluationMinNumericRating: ").Append(EvaluationMinNumericRating).Append("\n");
            sb.Append("  Levels: ").Append(Levels).Append("\n");
            sb.Append("  ProgramEvaluationDescription: ").Append(ProgramEvaluationDescription).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        public virtual string ToJson()
        {
            // Produces indented JSON keyed by the DataMember names, with null members omitted.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        public override bool Equals(object input)
        {
            // The as cast yields null for other types and for null input, which the typed overload
            // turns into false. Instances of derived classes pass the cast and are compared on
            // these properties only.
            return Equals(input as RalvoBexProgramEvaluation);
        }

        public bool Equals(RalvoBexProgramEvaluation input)
        {
            if (input == null)
                return false;

            // Every property must match. Each check first accepts equal references or values, so
            // two nulls match, then calls Equals on this side's value. Strings compare ordinally,
            // and ProgramReference uses whatever Equals its type defines. DateTime? compares tick
            // counts. Levels are equal only when both are the same list, or both are non-null with
            // element-wise equal items in the same order via SequenceEqual; a null list and an
            // empty list therefore differ.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.ProgramEvaluationPeriodDescriptor == input.ProgramEvaluationPeriodDescriptor ||
                    (this.ProgramEvaluationPeriodDescriptor != null &&
                    this.ProgramEvaluationPeriodDescriptor.Equals(input.ProgramEvaluationPeriodDescriptor))
                ) && 
                (
                    this.ProgramEvaluationTitle == input.ProgramEvaluationTitle ||
                    (this.ProgramEvaluationTitle != null &&
                    this.ProgramEvaluationTitle.Equals(input.ProgramEvaluationTitle))
                ) && 
                (
                    this.ProgramEvaluationTypeDescriptor == input.ProgramEvaluationTypeDescriptor ||
                    (this.ProgramEvaluationTypeDescriptor != null &&
                    this.ProgramEvaluationTypeDescriptor.Equals(input.ProgramEvaluationTypeDescriptor))
                ) && 
                (
                    this.ProgramReference == input.ProgramReference ||
                    (this.ProgramReference != null &&
                    this.ProgramReference.Equals(input.ProgramReference))
                ) && 
                (
                    this.EvaluationMaxNumericRating == input.EvaluationMaxNumericRating ||
                    (this.EvaluationMaxNumericRating != null &&
                    this.EvaluationMaxNumericRating.Equals(input.EvaluationMaxNumericRating))
                ) && 
                (
                    this.EvaluationMinNumericRating == input.EvaluationMinNumericRating ||
                    (this.EvaluationMinNumericRating != null &&
                    this.EvaluationMinNumericRating.Equals(input.EvaluationMinNumericRating))
                ) && 
                (
                    this.Levels == input.Levels ||
                    this.Levels != null &&
                    input.Levels != null &&
                    this.Levels.SequenceEqual(input.Levels)
                ) && 
                (
                    this.ProgramEvaluationDescription == input.ProgramEvaluationDescription ||
                    (this.ProgramEvaluationDescription != null &&
                    this.ProgramEvaluationDescription.Equals(input.ProgramEvaluationDescription))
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
        /// Combines the hash of each non-null property in the same order that Equals checks them.
        /// It starts at 41, then for each member computes hash*59 + member hash, wrapping on
        /// overflow inside unchecked. A null member adds no step at all. For example, an instance
        /// with only the required strings and Id set skips the numeric, list and metadata steps
        /// entirely.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked 
            {
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = (hashCode * 59) + this.Id.GetHashCode();
                if (this.ProgramEvaluationPeriodDescriptor != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationPeriodDescriptor.GetHashCode();
                if (this.ProgramEvaluationTitle != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationTitle.GetHashCode();
                if (this.ProgramEvaluationTypeDescriptor != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationTypeDescriptor.GetHashCode();
                if (this.ProgramReference != null)
                    hashCode = (hashCode * 59) + this.ProgramReference.GetHashCode();
                if (this.EvaluationMaxNumericRating != null)
                    hashCode = (hashCode * 59) + this.EvaluationMaxNumericRating.GetHashCode();
                if (this.EvaluationMinNumericRating != null)
                    hashCode = (hashCode * 59) + this.EvaluationMinNumericRating.GetHashCode();
                if (this.Levels != null)
                    hashCode = (hashCode * 59) + this.Levels.GetHashCode();
                if (this.ProgramEvaluationDescription != null)
                    hashCode = (hashCode * 59) + this.ProgramEvaluationDescription.GetHashCode();
                if (this.Etag != null)
                    hashCode = (hashCode * 59) + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hashCode = (hashCode * 59) + this.LastModifiedDate.GetHashCode();
                return hashCode;
            }
        }

        
        
        /// <summary>
        /// Explicit interface implementation, reached through Validator or a cast to
        /// IValidatableObject. Results are yielded lazily, one per failing check, in property
        /// order, and a failure does not stop later checks. Only this object's own scalar fields
        /// are checked: the program reference and level items are not. Required strings that are
        /// null produce no result.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            
            // ProgramEvaluationPeriodDescriptor (string) maxLength
            if(this.ProgramEvaluationPeriodDescriptor != null && this.ProgramEvaluationPeriodDescriptor.Length > 306)
            {
                yield return new ValidationResult("Invalid value for ProgramEvaluationPeriodDescriptor, length must be less than 306.", new [] { "ProgramEvaluationPeriodDescriptor" });
            }

            
            // ProgramEvaluationTitle (string) maxLength
            if(this.ProgramEvaluationTitle != null && this.ProgramEvaluationTitle.Length > 50)
            {
                // The title has a tighter limit: 50 characters pass and 51 produce this result.
                yield return new ValidationResult("Invalid value for ProgramEvaluationTitle, length must be less than 50.", new [] { "ProgramEvaluationTitle" });
            }

            
            // ProgramEvaluationTypeDescriptor (string) maxLength
            if(this.ProgramEvaluationTypeDescriptor != null && this.ProgramEvaluationTypeDescriptor.Length > 306)
            {
                yield return new ValidationResult("Invalid value for ProgramEvaluationTypeDescriptor, length must be less than 306.", new [] { "ProgramEvaluationTypeDescriptor" });
            }

            
            // EvaluationMaxNumericRating (double?) maximum
            if(this.EvaluationMaxNumericRating > (double?)999.999)
            {
                // This is a lifted comparison on double?: a null rating compares false and passes
                // both range checks. 999.999 itself passes and 1000 fails.
                yield return new ValidationResult("Invalid value for EvaluationMaxNumericRating, must be a value less than or equal to 999.999.", new [] { "EvaluationMaxNumericRating" });
            }
                
            // EvaluationMaxNumericRating (double?) minimum
            if(this.EvaluationMaxNumericRating < (double?)-999.999)
            {
                // Each bound is checked on its own, so a value below -999.999 yields only this
                // result. The min and max ratings are not compared with each other.
                yield return new ValidationResult("Invalid value for EvaluationMaxNumericRating, must be a value greater than or equal to -999.999.", new [] { "EvaluationMaxNumericRating" });
            }

            
            // EvaluationMinNumericRating (double?) maximum
            if(this.EvaluationMinNumericRating > (double?)999.999)
            {
                // Same range as the maximum rating, from -999.999 to 999.999 inclusive.
                yield return new ValidationResult("Invalid value for EvaluationMinNumericRating, must be a value less than or equal to 999.999.", new [] { "EvaluationMinNumericRating" });
            }
                
            // EvaluationMinNumericRating (double?) minimum
            if(this.EvaluationMinNumericRating < (double?)-999.999)
            {
                yield return new ValidationResult("Invalid value for EvaluationMinNumericRating, must be a value greater than or equal to -999.999.", new [] { "EvaluationMinNumericRating" });
            }

            
            // ProgramEvaluationDescription (string) maxLength
            if(this.ProgramEvaluationDescription != null && this.ProgramEvaluationDescription.Length > 255)
            {
                // Descriptions have a 255-character limit, so a 256-character description produces
                // this result.
                yield return new ValidationResult("Invalid value for ProgramEvaluationDescription, length must be less than 255.", new [] { "ProgramEvaluationDescription" });
            }

            yield break;
        }
        
    }
}
