/*
 * Identifies one program evaluation objective by seven required values: the education organization
 * id, the objective title, the evaluation period, title and type descriptors, the program name and
 * the program type descriptor, plus an optional link. The public constructor rejects a null for
 * any of the seven, checking them in declaration order, while the JSON constructor and the public
 * setters allow them to be null later. ToString and ToJson render the fields, and Equals and
 * GetHashCode combine all eight properties. The explicit IValidatableObject.Validate reports each
 * string that exceeds its length limit.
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
    /// DataMember names match the camelCase JSON keys; with EmitDefaultValue=false a null property,
    /// the organization id included, is omitted when serialized.
    /// </summary>
    [DataContract]
        public class RalvoBexProgramEvaluationObjectiveReference : IEquatable<RalvoBexProgramEvaluationObjectiveReference>, IValidatableObject
        {
        /// <summary>
        /// Deserialization goes through this empty constructor, so JSON missing any of the seven
        /// required keys still produces an instance, with those properties left null and no
        /// exception thrown.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationObjectiveReference() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationObjectiveReference" /> class.
        /// </summary>
        /// <param name="programEducationOrganizationId">programEducationOrganizationId. (required).</param>
        /// <param name="programEvaluationObjectiveTitle">programEvaluationObjectiveTitle. (required).</param>
        /// <param name="programEvaluationPeriodDescriptor">programEvaluationPeriodDescriptor. (required).</param>
        /// <param name="programEvaluationTitle">programEvaluationTitle. (required).</param>
        /// <param name="programEvaluationTypeDescriptor">programEvaluationTypeDescriptor. (required).</param>
        /// <param name="programName">programName. (required).</param>
        /// <param name="programTypeDescriptor">programTypeDescriptor. (required).</param>
        /// <param name="link">link.</param>
        public RalvoBexProgramEvaluationObjectiveReference(long? programEducationOrganizationId = default(long?), string programEvaluationObjectiveTitle = default(string), string programEvaluationPeriodDescriptor = default(string), string programEvaluationTitle = default(string), string programEvaluationTypeDescriptor = default(string), string programName = default(string), string programTypeDescriptor = default(string), Link link = default(Link))
        {
            // to ensure "programEducationOrganizationId" is required (not null)
            if (programEducationOrganizationId == null)
            {
                // The organization id is a long?, so the check is only for a missing value; 0 and
                // negative ids are accepted here, and Validate has no rule for them either.
                throw new InvalidDataException("programEducationOrganizationId is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramEducationOrganizationId = programEducationOrganizationId;
            }
            // to ensure "programEvaluationObjectiveTitle" is required (not null)
            if (programEvaluationObjectiveTitle == null)
            {
                // The checks run one after another and stop at the first null, so when several
                // required arguments are missing only the earliest in this order is named in the
                // exception; an empty string is not null and passes.
                throw new InvalidDataException("programEvaluationObjectiveTitle is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationObjectiveTitle = programEvaluationObjectiveTitle;
            }
            // to ensure "programEvaluationPeriodDescriptor" is required (not null)
            if (programEvaluationPeriodDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationPeriodDescriptor is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationPeriodDescriptor = programEvaluationPeriodDescriptor;
            }
            // to ensure "programEvaluationTitle" is required (not null)
            if (programEvaluationTitle == null)
            {
                throw new InvalidDataException("programEvaluationTitle is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTitle = programEvaluationTitle;
            }
            // to ensure "programEvaluationTypeDescriptor" is required (not null)
            if (programEvaluationTypeDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationTypeDescriptor is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTypeDescriptor = programEvaluationTypeDescriptor;
            }
            // to ensure "programName" is required (not null)
            if (programName == null)
            {
                throw new InvalidDataException("programName is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramName = programName;
            }
            // to ensure "programTypeDescriptor" is required (not null)
            if (programTypeDescriptor == null)
            {
                throw new InvalidDataException("programTypeDescriptor is a required property for RalvoBexProgramEvaluationObjectiveReference and cannot be null");
            }
            else
            {
                this.ProgramTypeDescriptor = programTypeDescriptor;
            }
            // Link is the only optional argument and is stored as given, null included.
            this.Link = link;
        }
        
        /// <summary>
        /// Gets or Sets ProgramEducationOrganizationId
        /// </summary>
        [DataMember(Name="programEducationOrganizationId", EmitDefaultValue=false)]
        public long? ProgramEducationOrganizationId { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationObjectiveTitle
        /// </summary>
        [DataMember(Name="programEvaluationObjectiveTitle", EmitDefaultValue=false)]
        public string ProgramEvaluationObjectiveTitle { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationPeriodDescriptor
        /// </summary>
        [DataMember(Name="programEvaluationPeriodDescriptor", EmitDefaultValue=false)]
        public string ProgramEvaluationPeriodDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationTitle
        /// </summary>
        [DataMember(Name="programEvaluationTitle", EmitDefaultValue=false)]
        public string ProgramEvaluationTitle { get; set; }

        /// <summary>
        /// Gets or Sets ProgramEvaluationTypeDescriptor
        /// </summary>
        [DataMember(Name="programEvaluationTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramEvaluationTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets ProgramName
        /// </summary>
        [DataMember(Name="programName", EmitDefaultValue=false)]
        public string ProgramName { get; set; }

        /// <summary>
        /// Gets or Sets ProgramTypeDescriptor
        /// </summary>
        [DataMember(Name="programTypeDescriptor", EmitDefaultValue=false)]
        public string ProgramTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Renders one "Name: value" line per property in declaration order; a null property
            // appends nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationObjectiveReference {\n");
            sb.Append("  ProgramEducationOrganizationId: ").Append(ProgramEducationOrganizationId).Append("\n");
            sb.Append("  ProgramEvaluationObjectiveTitle: ").Append(ProgramEvaluationObjectiveTitle).Append("\n");
            sb.Append("  ProgramEvaluationPeriodDescriptor: ").Append(ProgramEvaluationPeriodDescriptor).Append("\n");
            sb.Append("  ProgramEvaluationTitle: ").Append(ProgramEvaluationTitle).Append("\n");
            sb.Append("  ProgramEvaluationTypeDescriptor: ").Append(ProgramEvaluationTypeDescriptor).Append("\n");
            sb.Append("  ProgramName: ").Append(ProgramName).Append("\n");
            sb.Append("  ProgramTypeDescriptor: ").Append(ProgramTypeDescriptor).Append("\n");
            // The link is written through its own ToString, so its format depends on that type.
            sb.Append("  Link: ").Append(Link).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Produces indented JSON of the current state, with property names taken from the
            // DataMember attributes and null properties left out.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not of this type becomes null through as, which the typed Equals
            // turns into false.
            return this.Equals(input as RalvoBexProgramEvaluationObjectiveReference);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationObjectiveReference instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationObjectiveReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationObjectiveReference input)
        {
            // A null argument is never equal, even when every property of this instance is also
            // null.
            if (input == null)
                return false;

            // All eight properties must match. Each one matches when both sides are null or the
            // same reference, or when this side's Equals accepts the other side. Strings compare
            // by ordinal content, the long? id by value, and the link through the Equals of its
            // own type, so two separately built references with the same values are equal as long
            // as their links are.
            return 
                (
                    this.ProgramEducationOrganizationId == input.ProgramEducationOrganizationId ||
                    (this.ProgramEducationOrganizationId != null &&
                    this.ProgramEducationOrganizationId.Equals(input.ProgramEducationOrganizationId))
                ) && 
                (
                    this.ProgramEvaluationObjectiveTitle == input.ProgramEvaluationObjectiveTitle ||
                    (this.ProgramEvaluationObjectiveTitle != null &&
                    this.ProgramEvaluationObjectiveTitle.Equals(input.ProgramEvaluationObjectiveTitle))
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
                    this.ProgramName == input.ProgramName ||
                    (this.ProgramName != null &&
                    this.ProgramName.Equals(input.ProgramName))
                ) && 
                (
                    this.ProgramTypeDescriptor == input.ProgramTypeDescriptor ||
                    (this.ProgramTypeDescriptor != null &&
                    this.ProgramTypeDescriptor.Equals(input.ProgramTypeDescriptor))
                ) && 
                (
                    this.Link == input.Link ||
                    (this.Link != null &&
                    this.Link.Equals(input.Link))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Eight non-null fields take 41 through eight multiplications by 59, well past int
            // range, so the wraparound is expected here.
            unchecked // Overflow is fine, just wrap
            {
                // The running value starts at 41 and, for each non-null property, becomes value *
                // 59 + that property's hash; null properties are skipped. For example, with only
                // the organization id set to 5 (a long of 5 hashes to 5), the result is 41 * 59 +
                // 5 = 2424.
                int hashCode = 41;
                if (this.ProgramEducationOrganizationId != null)
                    hashCode = hashCode * 59 + this.ProgramEducationOrganizationId.GetHashCode();
                if (this.ProgramEvaluationObjectiveTitle != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationObjectiveTitle.GetHashCode();
                if (this.ProgramEvaluationPeriodDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationPeriodDescriptor.GetHashCode();
                if (this.ProgramEvaluationTitle != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationTitle.GetHashCode();
                if (this.ProgramEvaluationTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationTypeDescriptor.GetHashCode();
                if (this.ProgramName != null)
                    hashCode = hashCode * 59 + this.ProgramName.GetHashCode();
                if (this.ProgramTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgramTypeDescriptor.GetHashCode();
                if (this.Link != null)
                    hashCode = hashCode * 59 + this.Link.GetHashCode();
                // Every property is mutable, so changing one after the instance is stored in a
                // hashed collection changes this value and can make the entry unreachable.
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
                // Titles of 50 characters pass and 51 fail, and each limit in this method counts
                // the same inclusive way. Null strings skip the length test, so a required value
                // left null by deserialization is not reported.
                yield return new ValidationResult("Invalid value for ProgramEvaluationObjectiveTitle, length must be less than 50.", new [] { "ProgramEvaluationObjectiveTitle" });
            }

            // ProgramEvaluationPeriodDescriptor (string) maxLength
            if(this.ProgramEvaluationPeriodDescriptor != null && this.ProgramEvaluationPeriodDescriptor.Length > 306)
            {
                // The period, type and program type descriptors share the 306-character limit.
                yield return new ValidationResult("Invalid value for ProgramEvaluationPeriodDescriptor, length must be less than 306.", new [] { "ProgramEvaluationPeriodDescriptor" });
            }

            // ProgramEvaluationTitle (string) maxLength
            if(this.ProgramEvaluationTitle != null && this.ProgramEvaluationTitle.Length > 50)
            {
                yield return new ValidationResult("Invalid value for ProgramEvaluationTitle, length must be less than 50.", new [] { "ProgramEvaluationTitle" });
            }

            // ProgramEvaluationTypeDescriptor (string) maxLength
            if(this.ProgramEvaluationTypeDescriptor != null && this.ProgramEvaluationTypeDescriptor.Length > 306)
            {
                yield return new ValidationResult("Invalid value for ProgramEvaluationTypeDescriptor, length must be less than 306.", new [] { "ProgramEvaluationTypeDescriptor" });
            }

            // ProgramName (string) maxLength
            if(this.ProgramName != null && this.ProgramName.Length > 60)
            {
                // The program name allows up to 60 characters, more than either title's 50.
                yield return new ValidationResult("Invalid value for ProgramName, length must be less than 60.", new [] { "ProgramName" });
            }

            // ProgramTypeDescriptor (string) maxLength
            if(this.ProgramTypeDescriptor != null && this.ProgramTypeDescriptor.Length > 306)
            {
                // Each failing rule yields its own result naming only that property, so one
                // instance can produce up to six results.
                yield return new ValidationResult("Invalid value for ProgramTypeDescriptor, length must be less than 306.", new [] { "ProgramTypeDescriptor" });
            }

            // Neither the organization id nor the link is checked. The sequence ends here, empty
            // when every length is within bounds, and none of the checks runs until the caller
            // enumerates it.
            yield break;
        }
    }

}
