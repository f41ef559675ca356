using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v7.Models.Resources
{
    /// <summary>
    /// Resource model linking one student to one community provider location for a dated period.
    /// The constructor enforces three required values. Length limits are checked only through
    /// IValidatableObject, so an instance can hold an over-long string until Validate is called.
    /// </summary>
    [DataContract]
    public class EdfixcrdcStudentCommunityProviderLocationAssociation :  IEquatable<EdfixcrdcStudentCommunityProviderLocationAssociation>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcStudentCommunityProviderLocationAssociation" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected EdfixcrdcStudentCommunityProviderLocationAssociation() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcStudentCommunityProviderLocationAssociation" /> class.
        /// </summary>
        /// <param name="id">A unique system-generated value that identifies the resource for the resource object..</param>
        /// <param name="beginDate">The month and day, and year when the Community Provider Location Entity began delivering services or coursework for the represented period..</param>
        /// <param name="communityProviderLocationReference">communityProviderLocationReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="endDate">The month and day, and year when the Community Provider Location Entity ceased delivering services or coursework for the represented period..</param>
        /// <param name="enrollmentStatus">Enrollment status of the student with this Community Provider..</param>
        /// <param name="reasonExitedDescriptor">The reason the Student exited the Community Provider..</param>
        /// <param name="etag">A unique system-generated value that identifies the version of the resource..</param>
        /// <param name="lastModifiedDate">Last modified date for the resource..</param>
        public EdfixcrdcStudentCommunityProviderLocationAssociation(string id = null, DateTime? beginDate = null, EdfixcrdcCommunityProviderLocationReference communityProviderLocationReference = null, MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference studentReference = null, DateTime? endDate = null, string enrollmentStatus = null, string reasonExitedDescriptor = null, string etag = null, DateTime? lastModifiedDate = null)
        {
            // to ensure "beginDate" is required (not null)
            if (beginDate == null)
            {
                // The check runs before any property is set, so a null beginDate throws
                // InvalidDataException and no instance is produced. The begin date is required
                // even though its parameter defaults to null.
                throw new InvalidDataException("beginDate is a required property for EdfixcrdcStudentCommunityProviderLocationAssociation and cannot be null");
            }
            else
            {
                // BeginDate stays a nullable DateTime with a public setter, so the not-null rule
                // holds only at construction. Later code can still assign null, and Equals and
                // GetHashCode both accept that.
                this.BeginDate = beginDate;
            }
            // to ensure "communityProviderLocationReference" is required (not null)
            if (communityProviderLocationReference == null)
            {
                // The required checks run in the order beginDate, location reference, student
                // reference. When several are missing, the message names only the first one in
                // that order.
                throw new InvalidDataException("communityProviderLocationReference is a required property for EdfixcrdcStudentCommunityProviderLocationAssociation and cannot be null");
            }
            else
            {
                // The reference object is stored as passed in, not copied. Changes the caller
                // makes to it afterwards show up here, and they also change this instance's
                // equality and hash code.
                this.CommunityProviderLocationReference = communityProviderLocationReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                throw new InvalidDataException("studentReference is a required property for EdfixcrdcStudentCommunityProviderLocationAssociation and cannot be null");
            }
            else
            {
                // Same storage rule as the location reference: the caller's object is kept, so
                // later changes to it move this instance's hash code.
                this.StudentReference = studentReference;
            }
            // The remaining values are optional and are assigned as given, nulls included. With
            // EmitDefaultValue=false on each member, null values are left out of the serialized
            // output entirely rather than written as null.
            this.Id = id;
            // No ordering between EndDate and BeginDate is checked here or in Validate, so an end
            // date earlier than the begin date is accepted.
            this.EndDate = endDate;
            // EnrollmentStatus is not length-checked at construction. The 30-character limit is
            // applied only in Validate.
            this.EnrollmentStatus = enrollmentStatus;
            this.ReasonExitedDescriptor = reasonExitedDescriptor;
            // Etag and LastModifiedDate serialize under the names "_etag" and "_lastModifiedDate".
            // Any code reading raw payloads must use those underscore-prefixed keys.
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }

        /// <summary>
        /// A unique system-generated value that identifies the resource for the resource object.
        /// </summary>
        /// <value>A unique system-generated value that identifies the resource for the resource object.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The month and day, and year when the Community Provider Location Entity began delivering services or coursework for the represented period.
        /// </summary>
        /// <value>The month and day, and year when the Community Provider Location Entity began delivering services or coursework for the represented period.</value>
        [DataMember(Name="beginDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// Gets or Sets CommunityProviderLocationReference
        /// </summary>
        [DataMember(Name="communityProviderLocationReference", EmitDefaultValue=false)]
        public EdfixcrdcCommunityProviderLocationReference CommunityProviderLocationReference { get; set; }

        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// The month and day, and year when the Community Provider Location Entity ceased delivering services or coursework for the represented period.
        /// </summary>
        /// <value>The month and day, and year when the Community Provider Location Entity ceased delivering services or coursework for the represented period.</value>
        [DataMember(Name="endDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Enrollment status of the student with this Community Provider.
        /// </summary>
        /// <value>Enrollment status of the student with this Community Provider.</value>
        [DataMember(Name="enrollmentStatus", EmitDefaultValue=false)]
        public string EnrollmentStatus { get; set; }

        /// <summary>
        /// The reason the Student exited the Community Provider.
        /// </summary>
        /// <value>The reason the Student exited the Community Provider.</value>
        [DataMember(Name="reasonExitedDescriptor", EmitDefaultValue=false)]
        public string ReasonExitedDescriptor { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Last modified date for the resource.
        /// </summary>
        /// <value>Last modified date for the resource.</value>
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This debugging text layout has one line per member. Null members print as an empty
            // value after the label. Nested references are printed through their own ToString, and
            // dates use the current culture's format.
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcStudentCommunityProviderLocationAssociation {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  BeginDate: ").Append(BeginDate).Append("\n");
            sb.Append("  CommunityProviderLocationReference: ").Append(CommunityProviderLocationReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  EnrollmentStatus: ").Append(EnrollmentStatus).Append("\n");
            sb.Append("  ReasonExitedDescriptor: ").Append(ReasonExitedDescriptor).Append("\n");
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
            // Serializes through Newtonsoft.Json with indentation. The date members go through
            // SwaggerDateConverter because of their JsonConverter attributes, so their text form
            // depends on that converter.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-null object of an unrelated type becomes null under the as-cast and so
            // compares unequal. A subclass instance still casts and is compared member by member.
            return this.Equals(input as EdfixcrdcStudentCommunityProviderLocationAssociation);
        }

        /// <summary>
        /// Returns true if EdfixcrdcStudentCommunityProviderLocationAssociation instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcStudentCommunityProviderLocationAssociation to be compared</param>
        /// <returns>Boolean</returns> 
        public bool Equals(EdfixcrdcStudentCommunityProviderLocationAssociation input)
        {
            // A null argument is never equal. Two instances are equal only when every one of the
            // nine members matches.
            if (input == null)
                return false;

            // Each member matches when both sides are the same reference or both null (the ==
            // test), or when this side is non-null and its Equals accepts the other. Etag and
            // LastModifiedDate take part, so two otherwise identical records with different
            // versions compare unequal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.BeginDate == input.BeginDate ||
                    (this.BeginDate != null &&
                    this.BeginDate.Equals(input.BeginDate))
                ) && 
                (
                    this.CommunityProviderLocationReference == input.CommunityProviderLocationReference ||
                    (this.CommunityProviderLocationReference != null &&
                    this.CommunityProviderLocationReference.Equals(input.CommunityProviderLocationReference))
                ) && 
                (
                    this.StudentReference == input.StudentReference ||
                    (this.StudentReference != null &&
                    this.StudentReference.Equals(input.StudentReference))
                ) && 
                (
                    this.EndDate == input.EndDate ||
                    (this.EndDate != null &&
                    this.EndDate.Equals(input.EndDate))
                ) && 
                (
                    this.EnrollmentStatus == input.EnrollmentStatus ||
                    (this.EnrollmentStatus != null &&
                    this.EnrollmentStatus.Equals(input.EnrollmentStatus))
                ) && 
                (
                    this.ReasonExitedDescriptor == input.ReasonExitedDescriptor ||
                    (this.ReasonExitedDescriptor != null &&
                    this.ReasonExitedDescriptor.Equals(input.ReasonExitedDescriptor))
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
            // unchecked keeps hash * 59 from throwing OverflowException if the project compiles
            // with overflow checking on. The product simply wraps within int.
            unchecked // Overflow is fine, just wrap
            {
                // Starting at 41 and multiplying by 59 for each non-null member makes the result
                // depend on member order. For example, one member hashing to 1 gives 41 * 59 + 1 =
                // 2420.
                int hash = 41;
                // Suitable nullity checks etc, of course :)
                if (this.Id != null)
                    hash = hash * 59 + this.Id.GetHashCode();
                // Null members are skipped rather than mixed in as zero. A null member therefore
                // leaves the running hash unchanged, and the remaining members shift position in
                // the calculation.
                if (this.BeginDate != null)
                    hash = hash * 59 + this.BeginDate.GetHashCode();
                if (this.CommunityProviderLocationReference != null)
                    hash = hash * 59 + this.CommunityProviderLocationReference.GetHashCode();
                if (this.StudentReference != null)
                    hash = hash * 59 + this.StudentReference.GetHashCode();
                if (this.EndDate != null)
                    hash = hash * 59 + this.EndDate.GetHashCode();
                if (this.EnrollmentStatus != null)
                    hash = hash * 59 + this.EnrollmentStatus.GetHashCode();
                if (this.ReasonExitedDescriptor != null)
                    hash = hash * 59 + this.ReasonExitedDescriptor.GetHashCode();
                if (this.Etag != null)
                    hash = hash * 59 + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hash = hash * 59 + this.LastModifiedDate.GetHashCode();
                // Every member, including the mutable references, feeds this value. Changing any
                // property after the instance is placed in a hash-based collection changes its
                // hash code.
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {

            // EnrollmentStatus (string) maxLength
            if(this.EnrollmentStatus != null && this.EnrollmentStatus.Length > 30)
            {
                // The condition flags a length above 30, so a string of exactly 30 characters
                // produces no result. A null value is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EnrollmentStatus, length must be less than 30.", new [] { "EnrollmentStatus" });
            }

            // ReasonExitedDescriptor (string) maxLength
            if(this.ReasonExitedDescriptor != null && this.ReasonExitedDescriptor.Length > 306)
            {
                // Same rule with a limit of 306: only lengths of 307 and above are reported, and
                // null is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ReasonExitedDescriptor, length must be less than 306.", new [] { "ReasonExitedDescriptor" });
            }

            // Both results can be yielded for one call. Each result names the single member it
            // concerns, so callers can map errors back to fields.
            yield break;
        }
    }

}
