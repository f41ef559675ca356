using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources {
/// <summary>
/// Information about a specific evaluation element for a educational program.
/// </summary>
        [DataContract]
    public class RalvoBexProgramEvaluationElementReference :  IEquatable<RalvoBexProgramEvaluationElementReference>, IValidatableObject
    { 

 
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationElementReference" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramEvaluationElementReference() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramEvaluationElementReference" /> class.
        /// </summary>
        /// <param name="programEducationOrganizationId">The identifier assigned to an education organization. (required).</param>
/// <param name="programEvaluationElementTitle">The name of the program evaluation element. (required).</param>
/// <param name="programEvaluationPeriodDescriptor">Identifies the period of time in which the evaluation takes place. (required).</param>
/// <param name="programEvaluationTitle">The name of the program evaluation. (required).</param>
/// <param name="programEvaluationTypeDescriptor">Type or intended purpose of the evaluation.   &lt;br&gt;The purpose for the grouping is the categorization of evaluations either on the basis of the area of effort (subject or general area), or purpose of measurement (individual or program evaluation).   &lt;br&gt;  &lt;br&gt;  _i.e._ Value for purpose of measurement:  Individual Evaluation, Program Evaluation   &lt;br&gt;  &lt;br&gt;  _i.e._ Value for area of effort: Electrical, English Language, Social Studies, Math   &lt;br&gt;  &lt;br&gt;  _i.e._ Value for the combination of area of effort and purpose of measurement:  Student Teacher Evaluation, or Program Administration.  (required).</param>
/// <param name="programName">The name of the educational program. (required).</param>
/// <param name="programTypeDescriptor">Identifies the origin, kind, character, or form of a program.  Sample values only reflect current definitions (e.g, Special Education, Career and Technical Education, English Language Learner)  which could be expanded at any time. (required).</param>
/// <param name="link">link.</param>
        public RalvoBexProgramEvaluationElementReference( long? programEducationOrganizationId= default(long?), string programEvaluationElementTitle= default(string), string programEvaluationPeriodDescriptor= default(string), string programEvaluationTitle= default(string), string programEvaluationTypeDescriptor= default(string), string programName= default(string), string programTypeDescriptor= default(string), Link link= default(Link) )
        {
            // to ensure "programEducationOrganizationId" is required (not null)
            if (programEducationOrganizationId == null)
            {
                // Every identifying property except Link is required. The checks run in parameter
                // order, so when several values are null the exception names the first one.
                throw new InvalidDataException("programEducationOrganizationId is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                // An organization id of zero or a negative value passes, since only null is
                // rejected and Validate sets no range for this id.
                this.ProgramEducationOrganizationId = programEducationOrganizationId;
            }
            // to ensure "programEvaluationElementTitle" is required (not null)
            if (programEvaluationElementTitle == null)
            {
                throw new InvalidDataException("programEvaluationElementTitle is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                // An empty title passes this null check, and Validate only limits its length.
                this.ProgramEvaluationElementTitle = programEvaluationElementTitle;
            }
            // to ensure "programEvaluationPeriodDescriptor" is required (not null)
            if (programEvaluationPeriodDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationPeriodDescriptor is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationPeriodDescriptor = programEvaluationPeriodDescriptor;
            }
            // to ensure "programEvaluationTitle" is required (not null)
            if (programEvaluationTitle == null)
            {
                throw new InvalidDataException("programEvaluationTitle is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTitle = programEvaluationTitle;
            }
            // to ensure "programEvaluationTypeDescriptor" is required (not null)
            if (programEvaluationTypeDescriptor == null)
            {
                throw new InvalidDataException("programEvaluationTypeDescriptor is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                this.ProgramEvaluationTypeDescriptor = programEvaluationTypeDescriptor;
            }
            // to ensure "programName" is required (not null)
            if (programName == null)
            {
                throw new InvalidDataException("programName is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                this.ProgramName = programName;
            }
            // to ensure "programTypeDescriptor" is required (not null)
            if (programTypeDescriptor == null)
            {
                throw new InvalidDataException("programTypeDescriptor is a required property for RalvoBexProgramEvaluationElementReference and cannot be null");
            }
            else
            {
                this.ProgramTypeDescriptor = programTypeDescriptor;
            }
            // Link is optional and is neither checked here nor validated below.
            this.Link = link;
         }
        
        /// <summary>
            /// The identifier assigned to an education organization.
            /// </summary>
            /// <value>The identifier assigned to an education organization.</value>
            [DataMember(Name="programEducationOrganizationId", EmitDefaultValue=false)]
            public long? ProgramEducationOrganizationId { get; set; }
                
        /// <summary>
            /// The name of the program evaluation element.
            /// </summary>
            /// <value>The name of the program evaluation element.</value>
            [DataMember(Name="programEvaluationElementTitle", EmitDefaultValue=false)]
            public string ProgramEvaluationElementTitle { get; set; }
                
        /// <summary>
            /// Identifies the period of time in which the evaluation takes place.
            /// </summary>
            /// <value>Identifies the period of time in which the evaluation takes place.</value>
            [DataMember(Name="programEvaluationPeriodDescriptor", EmitDefaultValue=false)]
            public string ProgramEvaluationPeriodDescriptor { get; set; }
                
        /// <summary>
            /// The name of the program evaluation.
            /// </summary>
            /// <value>The name of the program evaluation.</value>
            [DataMember(Name="programEvaluationTitle", EmitDefaultValue=false)]
            public string ProgramEvaluationTitle { get; set; }
                
        /// <summary>
            /// Type or intended purpose of the evaluation.   <br>The purpose for the grouping is the categorization of evaluations either on the basis of the area of effort (subject or general area), or purpose of measurement (individual or program evaluation).     <br>  <br>  _i.e._ Value for purpose of measurement:  Individual Evaluation, Program Evaluation   <br>  <br>  _i.e._ Value for area of effort: Electrical, English Language, Social Studies, Math   <br>  <br>  _i.e._ Value for the combination of area of effort and purpose of measurement:  Student Teacher Evaluation, or Program Administration. 
            /// </summary>
            /// <value>Type or intended purpose of the evaluation.   <br>The purpose for the grouping is the categorization of evaluations either on the basis of the area of effort (subject or general area), or purpose of measurement (individual or program evaluation).     <br>  <br>  _i.e._ Value for purpose of measurement:  Individual Evaluation, Program Evaluation   <br>  <br>  _i.e._ Value for area of effort: Electrical, English Language, Social Studies, Math   <br>  <br>  _i.e._ Value for the combination of area of effort and purpose of measurement:  Student Teacher Evaluation, or Program Administration. </value>
            [DataMember(Name="programEvaluationTypeDescriptor", EmitDefaultValue=false)]
            public string ProgramEvaluationTypeDescriptor { get; set; }
                
        /// <summary>
            /// The name of the educational program.
            /// </summary>
            /// <value>The name of the educational program.</value>
            [DataMember(Name="programName", EmitDefaultValue=false)]
            public string ProgramName { get; set; }
                
        /// <summary>
            /// Identifies the origin, kind, character, or form of a program.  Sample values only reflect current definitions (e.g, Special Education, Career and Technical Education, English Language Learner)  which could be expanded at any time.
            /// </summary>
            /// <value>Identifies the origin, kind, character, or form of a program.  Sample values only reflect current definitions (e.g, Special Education, Career and Technical Education, English Language Learner)  which could be expanded at any time.</value>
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
            // A null Link or string property appends nothing after its label. A set Link is
            // rendered through its own ToString.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramEvaluationElementReference {\n");
            sb.Append("  ProgramEducationOrganizationId: ").Append(ProgramEducationOrganizationId).Append("\n");
                sb.Append("  ProgramEvaluationElementTitle: ").Append(ProgramEvaluationElementTitle).Append("\n");
                sb.Append("  ProgramEvaluationPeriodDescriptor: ").Append(ProgramEvaluationPeriodDescriptor).Append("\n");
                sb.Append("  ProgramEvaluationTitle: ").Append(ProgramEvaluationTitle).Append("\n");
                sb.Append("  ProgramEvaluationTypeDescriptor: ").Append(ProgramEvaluationTypeDescriptor).Append("\n");
                sb.Append("  ProgramName: ").Append(ProgramName).Append("\n");
                sb.Append("  ProgramTypeDescriptor: ").Append(ProgramTypeDescriptor).Append("\n");
                sb.Append("  Link: ").Append(Link).Append("\n");
                sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // Properties are written under their DataMember names. Because EmitDefaultValue is
            // false, a null Link or any other unset property is left out entirely.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            // A null argument or an object of another type becomes null through the as cast and
            // returns false.
            return this.Equals(input as RalvoBexProgramEvaluationElementReference);
        }

        /// <summary>
        /// Returns true if RalvoBexProgramEvaluationElementReference instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexProgramEvaluationElementReference to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexProgramEvaluationElementReference input) {
            if (input == null)
                return false;

            // All eight properties must match, including Link, so two references to the same
            // element differ if only one of them carries a Link. String comparisons are ordinal
            // and case-sensitive, and Link relies on its own Equals.
            return 
                (
                    this.ProgramEducationOrganizationId == input.ProgramEducationOrganizationId ||
                    (this.ProgramEducationOrganizationId != null &&
                    this.ProgramEducationOrganizationId.Equals(input.ProgramEducationOrganizationId))
                ) && 
                (
                    this.ProgramEvaluationElementTitle == input.ProgramEvaluationElementTitle ||
                    (this.ProgramEvaluationElementTitle != null &&
                    this.ProgramEvaluationElementTitle.Equals(input.ProgramEvaluationElementTitle))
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
        public override int GetHashCode() {
            // This mixes the same properties that Equals compares and skips nulls, keeping equal
            // instances on equal hashes. With all properties null the result is 41.
            unchecked { // Overflow is fine, just wrap
                int hashCode = 41;
                // The properties have public setters, so mutating a reference held as a dictionary
                // key or set member changes its hash and breaks lookup.
                if (this.ProgramEducationOrganizationId != null)
                    hashCode = hashCode * 59 + this.ProgramEducationOrganizationId.GetHashCode();
                    if (this.ProgramEvaluationElementTitle != null)
                    hashCode = hashCode * 59 + this.ProgramEvaluationElementTitle.GetHashCode();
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
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instanced object
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
                            // ProgramEvaluationElementTitle (string) maxLength
                    if(this.ProgramEvaluationElementTitle != null && this.ProgramEvaluationElementTitle.Length > 50)
                    {
                        // Each limit is inclusive of its stated number because the test is Length
                        // > limit. A 50-character title passes and a 51-character title fails.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramEvaluationElementTitle, length must be less than 50.", new [] { "ProgramEvaluationElementTitle" });
                    }

                            // ProgramEvaluationPeriodDescriptor (string) maxLength
                    if(this.ProgramEvaluationPeriodDescriptor != null && this.ProgramEvaluationPeriodDescriptor.Length > 306)
                    {
                        // Descriptor fields allow up to 306 characters, while titles allow 50 and
                        // the program name allows 60.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramEvaluationPeriodDescriptor, length must be less than 306.", new [] { "ProgramEvaluationPeriodDescriptor" });
                    }

                            // ProgramEvaluationTitle (string) maxLength
                    if(this.ProgramEvaluationTitle != null && this.ProgramEvaluationTitle.Length > 50)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramEvaluationTitle, length must be less than 50.", new [] { "ProgramEvaluationTitle" });
                    }

                            // ProgramEvaluationTypeDescriptor (string) maxLength
                    if(this.ProgramEvaluationTypeDescriptor != null && this.ProgramEvaluationTypeDescriptor.Length > 306)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramEvaluationTypeDescriptor, length must be less than 306.", new [] { "ProgramEvaluationTypeDescriptor" });
                    }

                            // ProgramName (string) maxLength
                    if(this.ProgramName != null && this.ProgramName.Length > 60)
                    {
                        // Null strings skip every length check here. Whether a required value is
                        // present is enforced only by the constructor.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramName, length must be less than 60.", new [] { "ProgramName" });
                    }

                            // ProgramTypeDescriptor (string) maxLength
                    if(this.ProgramTypeDescriptor != null && this.ProgramTypeDescriptor.Length > 306)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProgramTypeDescriptor, length must be less than 306.", new [] { "ProgramTypeDescriptor" });
                    }
        }
    }
}
