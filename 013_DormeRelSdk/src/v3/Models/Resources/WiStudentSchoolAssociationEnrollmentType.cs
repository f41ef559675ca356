namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// One enrollment-type entry in a student school association. Its descriptor is required
    /// through the public constructor.
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationEnrollmentType : IEquatable<WiStudentSchoolAssociationEnrollmentType>, IValidatableObject
    {
        /// <summary>
        /// Newtonsoft.Json builds instances through this constructor, which skips the null check
        /// below. As a result, deserialized data with the key missing produces an object whose
        /// descriptor is null.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationEnrollmentType() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationEnrollmentType" /> class.
        /// </summary>
        /// <param name="enrollmentTypeDescriptor">enrollmentTypeDescriptor (required).</param>
        public WiStudentSchoolAssociationEnrollmentType(string enrollmentTypeDescriptor = default(string))
        {
            // to ensure "enrollmentTypeDescriptor" is required (not null)
            if (enrollmentTypeDescriptor == null)
            {
                // The exception comes from System.IO, so callers that catch ArgumentException will
                // not catch it. An empty string is not null and is accepted.
                throw new InvalidDataException("enrollmentTypeDescriptor is a required property for WiStudentSchoolAssociationEnrollmentType and cannot be null");
            }
            else
            {
                this.EnrollmentTypeDescriptor = enrollmentTypeDescriptor;
            }
        }
        
        /// <summary>
        /// Gets or Sets EnrollmentTypeDescriptor
        /// </summary>
        [DataMember(Name="enrollmentTypeDescriptor", EmitDefaultValue=false)]
        public string EnrollmentTypeDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationEnrollmentType {\n");
            // An object built through the protected constructor may print an empty descriptor.
            sb.Append("  EnrollmentTypeDescriptor: ").Append(EnrollmentTypeDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiStudentSchoolAssociationEnrollmentType);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationEnrollmentType instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationEnrollmentType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationEnrollmentType input)
        {
            if (input == null)
                return false;

            // The comparison is ordinal and case-sensitive.
            return 
                (
                    this.EnrollmentTypeDescriptor == input.EnrollmentTypeDescriptor ||
                    (this.EnrollmentTypeDescriptor != null &&
                    this.EnrollmentTypeDescriptor.Equals(input.EnrollmentTypeDescriptor))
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
                // For descriptor hash h the result is 2419 + h. A null descriptor, which is
                // possible after deserialization or a setter call, gives 41.
                int hashCode = 41;
                if (this.EnrollmentTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.EnrollmentTypeDescriptor.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // A null descriptor yields no result here, even though the constructor rejects null.
            // The limit allows up to 306 characters.
            if (this.EnrollmentTypeDescriptor != null) {
            if(this.EnrollmentTypeDescriptor.Length > 306) {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EnrollmentTypeDescriptor, length must be less than 306.", new [] { "EnrollmentTypeDescriptor" });
            }
            }

            yield break;
        }
    }

}
