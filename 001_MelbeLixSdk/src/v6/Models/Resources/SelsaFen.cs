using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.IO;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Models.Resources
{ 

    /// <summary>
    /// SelsaFen
    /// </summary>
    [DataContract]
    public class SelsaFen :  IEquatable<SelsaFen>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelsaFen" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected SelsaFen() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelsaFen" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="localEducationAgencyReference">localEducationAgencyReference (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="postGraduateActivityDescriptor">The identifier of event or circumstance that describes what a former student whose name is still on the rolls is doing this year. (required).</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">An identifier for a method used for determining the place a graduate or completer selected for post graduate activity. (required).</param>
        /// <param name="etag">A unique system generated value that identifies the version of the resource..</param>
        public SelsaFen(string id = default(string), RalvoBexLocalEducationAgencyReference localEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), string postGraduateActivityDescriptor = default(string), string postGraduateActivityDeterminationDescriptor = default(string), string etag = default(string))
        {
            // to ensure "localEducationAgencyReference" is required (not null)
            if (localEducationAgencyReference == null)
            {
                // All five references and descriptors are required. They are checked in parameter
                // order, so the first null in that order names the exception.
                throw new InvalidDataException("localEducationAgencyReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // The reference object is stored, not copied, so later changes to it through
                // another holder show up here and in Equals and GetHashCode.
                this.LocalEducationAgencyReference = localEducationAgencyReference;
            }
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null)
            {
                throw new InvalidDataException("schoolYearTypeReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // Same shared-instance rule as the agency reference.
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                throw new InvalidDataException("studentReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // Same shared-instance rule as the agency reference.
                this.StudentReference = studentReference;
            }
            // to ensure "postGraduateActivityDescriptor" is required (not null)
            if (postGraduateActivityDescriptor == null)
            {
                throw new InvalidDataException("postGraduateActivityDescriptor is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // Only null is rejected here; an empty string is accepted by both this check and
                // the length rule in Validate.
                this.PostGraduateActivityDescriptor = postGraduateActivityDescriptor;
            }
            // to ensure "postGraduateActivityDeterminationDescriptor" is required (not null)
            if (postGraduateActivityDeterminationDescriptor == null)
            {
                throw new InvalidDataException("postGraduateActivityDeterminationDescriptor is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // The last required check. If it throws, the optional Id and etag below are never
                // assigned.
                this.PostGraduateActivityDeterminationDescriptor = postGraduateActivityDeterminationDescriptor;
            }
                // Id and etag are optional and may stay null. They are then omitted from JSON
                // because EmitDefaultValue is false.
                this.Id = id;
                this.Etag = etag;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets LocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="localEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// The identifier of event or circumstance that describes what a former student whose name is still on the rolls is doing this year.
        /// </summary>
        /// <value>The identifier of event or circumstance that describes what a former student whose name is still on the rolls is doing this year.</value>
        [DataMember(Name="postGraduateActivityDescriptor", EmitDefaultValue=false)]
        public string PostGraduateActivityDescriptor { get; set; }

        /// <summary>
        /// An identifier for a method used for determining the place a graduate or completer selected for post graduate activity.
        /// </summary>
        /// <value>An identifier for a method used for determining the place a graduate or completer selected for post graduate activity.</value>
        [DataMember(Name="postGraduateActivityDeterminationDescriptor", EmitDefaultValue=false)]
        public string PostGraduateActivityDeterminationDescriptor { get; set; }

        /// <summary>
        /// A unique system generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class SelsaFen {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // A reference is appended through its own ToString; a null reference appends nothing.
            sb.Append("  LocalEducationAgencyReference: ").Append(LocalEducationAgencyReference).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            sb.Append("  PostGraduateActivityDescriptor: ").Append(PostGraduateActivityDescriptor).Append("\n");
            sb.Append("  PostGraduateActivityDeterminationDescriptor: ").Append(PostGraduateActivityDeterminationDescriptor).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Nested references are serialized in place as JSON objects under their DataMember
            // names, and Etag is written as "_etag".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type or null yields false.
            return this.Equals(input as SelsaFen);
        }

        /// <summary>
        /// Returns true if SelsaFen instances are equal
        /// </summary>
        /// <param name="input">Instance of SelsaFen to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SelsaFen input)
        {
            if (input == null)
                return false;

            // Field-by-field comparison in which null equals only null. The references are
            // compared through their own Equals, and Etag takes part, so a version change alone
            // makes two records unequal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.LocalEducationAgencyReference == input.LocalEducationAgencyReference ||
                    (this.LocalEducationAgencyReference != null &&
                    this.LocalEducationAgencyReference.Equals(input.LocalEducationAgencyReference))
                ) && 
                (
                    this.SchoolYearTypeReference == input.SchoolYearTypeReference ||
                    (this.SchoolYearTypeReference != null &&
                    this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
                ) && 
                (
                    this.StudentReference == input.StudentReference ||
                    (this.StudentReference != null &&
                    this.StudentReference.Equals(input.StudentReference))
                ) && 
                (
                    this.PostGraduateActivityDescriptor == input.PostGraduateActivityDescriptor ||
                    (this.PostGraduateActivityDescriptor != null &&
                    this.PostGraduateActivityDescriptor.Equals(input.PostGraduateActivityDescriptor))
                ) && 
                (
                    this.PostGraduateActivityDeterminationDescriptor == input.PostGraduateActivityDeterminationDescriptor ||
                    (this.PostGraduateActivityDeterminationDescriptor != null &&
                    this.PostGraduateActivityDeterminationDescriptor.Equals(input.PostGraduateActivityDeterminationDescriptor))
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps by design; unchecked keeps a checked build from throwing.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, and each non-null field adds as hash * 59 + fieldHash, over the same
                // seven fields as Equals. The references supply their own GetHashCode, so equal
                // references must also hash equally for this to stay consistent.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();

                if (this.LocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.LocalEducationAgencyReference.GetHashCode();

                if (this.SchoolYearTypeReference != null)
                    hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();

                if (this.StudentReference != null)
                    hashCode = hashCode * 59 + this.StudentReference.GetHashCode();

                if (this.PostGraduateActivityDescriptor != null)
                    hashCode = hashCode * 59 + this.PostGraduateActivityDescriptor.GetHashCode();

                if (this.PostGraduateActivityDeterminationDescriptor != null)
                    hashCode = hashCode * 59 + this.PostGraduateActivityDeterminationDescriptor.GetHashCode();

                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();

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
            // PostGraduateActivityDescriptor Maximum Length 306
            if (this.PostGraduateActivityDescriptor != null && this.PostGraduateActivityDescriptor.Length > 306)
            {
                // 306 characters pass; 307 or more fail. A null value passes, since the
                // constructor already enforces presence.
                yield return new ValidationResult("Invalid value for PostGraduateActivityDescriptor, length must be less than 306.", new [] { "PostGraduateActivityDescriptor" });
            }

            // PostGraduateActivityDeterminationDescriptor Maximum Length 306
            if (this.PostGraduateActivityDeterminationDescriptor != null && this.PostGraduateActivityDeterminationDescriptor.Length > 306)
            {
                // Same 306-character limit, checked independently so both descriptor failures can
                // appear together.
                yield return new ValidationResult("Invalid value for PostGraduateActivityDeterminationDescriptor, length must be less than 306.", new [] { "PostGraduateActivityDeterminationDescriptor" });
            }
         
        }
    }
}
