using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the PostGraduateActivity ODS/API extension resource.  The Valvitec Education Entension for PostGraduateActivity persists post graduate activity responses to gather data for post graduate outcomes and plans.
    /// </summary>
    [DataContract]
    public class SelsaFen :  IEquatable<SelsaFen>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelsaFen" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="LocalEducationAgencyReference">LocalEducationAgencyReference (required).</param>
        /// <param name="SchoolYearTypeReference">SchoolYearTypeReference (required).</param>
        /// <param name="StudentReference">StudentReference (required).</param>
        /// <param name="PostGraduateActivityDescriptor">Post graduate activity narrative.  Descriptor Values: CollegeorTechnicalTraining - My plans are to continue my education by going to college or technical training after I graduate. EnlistinMilitaryService - My plans are to join the military upon graduation from high school..</param>
        /// <param name="PostGraduateActivityDeterminationDescriptor">Method of the post graduate action student taken.  Descriptor values:  CounselorAssistedChoice - Guidance counselor or other school staff assisted the student with creating their go forward plans. IndividualDecision - Student or their parent made the decision relevant to their go forward plans. NegotiatedDecision - Initial plans are student driven, but counselor negotiation has changed the course of their plans based upon educational facts..</param>
        /// <param name="Etag">A unique system-generated value that identifies the version of the resource..</param>
        [JsonConstructorAttribute]
        protected SelsaFen() { }
        /// <summary>
        /// This constructor rejects null for the three references and both descriptors, in that
        /// order. The first null found throws, and later arguments are not checked. Id and Etag may
        /// be null. The protected parameterless constructor is used for JSON deserialization and
        /// runs none of these checks.
        /// </summary>
        public SelsaFen(string Id = default(string), RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference), RalvoBexSchoolYearTypeReference SchoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference StudentReference = default(RalvoBexStudentReference), string PostGraduateActivityDescriptor = default(string), string PostGraduateActivityDeterminationDescriptor = default(string), string Etag = default(string))
        {
            // to ensure "LocalEducationAgencyReference" is required (not null)
            if (LocalEducationAgencyReference == null)
            {
                // InvalidDataException is thrown, not ArgumentNullException. Callers catching
                // argument errors will not see this.
                throw new InvalidDataException("LocalEducationAgencyReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                // The property setters are public and unchecked, so a field can be set to null
                // after construction.
                this.LocalEducationAgencyReference = LocalEducationAgencyReference;
            }

            // to ensure "SchoolYearTypeReference" is required (not null)
            if (SchoolYearTypeReference == null)
            {
                throw new InvalidDataException("SchoolYearTypeReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                this.SchoolYearTypeReference = SchoolYearTypeReference;
            }

            // to ensure "StudentReference" is required (not null)
            if (StudentReference == null)
            {
                throw new InvalidDataException("StudentReference is a required property for SelsaFen and cannot be null");
            }
            else
            {
                this.StudentReference = StudentReference;
            }

            // to ensure "PostGraduateActivityDescriptor" is required (not null)
            if (PostGraduateActivityDescriptor == null)
            {
                throw new InvalidDataException("PostGraduateActivityDescriptor is a required property for SelsaFen and cannot be null");
            }
            else
            {
                this.PostGraduateActivityDescriptor = PostGraduateActivityDescriptor;
            }

            // to ensure "PostGraduateActivityDeterminationDescriptor" is required (not null)
            if (PostGraduateActivityDeterminationDescriptor == null)
            {
                throw new InvalidDataException("PostGraduateActivityDeterminationDescriptor is a required property for SelsaFen and cannot be null");
            }
            else
            {
                this.PostGraduateActivityDeterminationDescriptor = PostGraduateActivityDeterminationDescriptor;
            }

            // Id and Etag are optional. Both are usually absent on a new resource and filled in
            // from a stored copy.
            this.Id = Id;
            // Etag is written to JSON under the key _etag.
            this.Etag = Etag;
        }
        

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets LocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="localEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Post graduate activity narrative.  Descriptor Values: CollegeorTechnicalTraining - My plans are to continue my education by going to college or technical training after I graduate. EnlistinMilitaryService - My plans are to join the military upon graduation from high school.
        /// </summary>
        /// <value>Post graduate activity narrative.  Descriptor Values: CollegeorTechnicalTraining - My plans are to continue my education by going to college or technical training after I graduate. EnlistinMilitaryService - My plans are to join the military upon graduation from high school.</value>
        [DataMember(Name="postGraduateActivityDescriptor", EmitDefaultValue = false)]
        public string PostGraduateActivityDescriptor { get; set; }

        /// <summary>
        /// Method of the post graduate action student taken.  Descriptor values:  CounselorAssistedChoice - Guidance counselor or other school staff assisted the student with creating their go forward plans. IndividualDecision - Student or their parent made the decision relevant to their go forward plans. NegotiatedDecision - Initial plans are student driven, but counselor negotiation has changed the course of their plans based upon educational facts.
        /// </summary>
        /// <value>Method of the post graduate action student taken.  Descriptor values:  CounselorAssistedChoice - Guidance counselor or other school staff assisted the student with creating their go forward plans. IndividualDecision - Student or their parent made the decision relevant to their go forward plans. NegotiatedDecision - Initial plans are student driven, but counselor negotiation has changed the course of their plans based upon educational facts.</value>
        [DataMember(Name="postGraduateActivityDeterminationDescriptor", EmitDefaultValue = false)]
        public string PostGraduateActivityDeterminationDescriptor { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue = false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each reference is printed through its own ToString. A null one prints as an empty
            // value.
            var sb = new StringBuilder();
            sb.Append("class SelsaFen {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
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
        public string ToJson()
        {
            // Null members, including an unset Id or Etag, are left out of the indented JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Casting to this type turns any other object into null, which then compares as
            // unequal.
            return this.Equals(input as SelsaFen);
        }

        /// <summary>
        /// Returns true if SelsaFen instances are equal
        /// </summary>
        /// <param name="input">Instance of SelsaFen to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(SelsaFen input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // All seven fields take part, including Id and Etag. Two records with the same data
            // but a different Etag compare unequal. The references are compared through their own
            // Equals.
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
            // The fold across seven fields can overflow int. Unchecked makes it wrap.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null field in turn applies hash * 59 + fieldHash, starting from 41.
                // Field order changes the result, so it must match the order used in Equals if
                // equal objects are to hash alike.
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
            // PostGraduateActivityDescriptor (string) maxLength
            if(this.PostGraduateActivityDescriptor != null && this.PostGraduateActivityDescriptor.Length > 306)
            {
                // A null descriptor passes this check. Only a length over 306 is reported.
                yield return new ValidationResult("Invalid value for PostGraduateActivityDescriptor, length must be less than 306.", new [] { "PostGraduateActivityDescriptor" });
            }

            // PostGraduateActivityDeterminationDescriptor (string) maxLength
            if(this.PostGraduateActivityDeterminationDescriptor != null && this.PostGraduateActivityDeterminationDescriptor.Length > 306)
            {
                // Both descriptor checks always run, so one call can yield two results.
                yield return new ValidationResult("Invalid value for PostGraduateActivityDeterminationDescriptor, length must be less than 306.", new [] { "PostGraduateActivityDeterminationDescriptor" });
            }

            // When neither descriptor is too long, nothing is yielded.
            yield break;
        }
    }

}
