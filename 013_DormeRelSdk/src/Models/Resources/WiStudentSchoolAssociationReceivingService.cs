using System;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace DormeRel.Sdk.Models.Resources
{ 
    /// <summary>
    /// WiStudentSchoolAssociationReceivingService
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationReceivingService : IEquatable<WiStudentSchoolAssociationReceivingService>, IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationReceivingService" /> class.
        /// </summary>
        /// <param name="countDateNameDescriptor">countDateNameDescriptor (required).</param>
        /// <param name="countDateReceivingServiceDescriptor">countDateReceivingServiceDescriptor (required).</param>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationReceivingService() { }
        /// <summary>
        /// This constructor rejects null for both descriptors. Json.NET builds instances through
        /// the protected parameterless constructor marked JsonConstructor instead, so deserialized
        /// objects bypass these checks.
        /// </summary>
        public WiStudentSchoolAssociationReceivingService(string countDateNameDescriptor = default(string), string countDateReceivingServiceDescriptor = default(string))
        {
            // to ensure "countDateNameDescriptor" is required (not null)
            if (countDateNameDescriptor == null)
            {
                // InvalidDataException comes from System.IO. It is thrown before any property is
                // assigned, so no partly built object escapes.
                throw new InvalidDataException("countDateNameDescriptor is a required property for WiStudentSchoolAssociationReceivingService and cannot be null");
            }
            else
            {
                this.CountDateNameDescriptor = countDateNameDescriptor;
            }
            // to ensure "countDateReceivingServiceDescriptor" is required (not null)
            if (countDateReceivingServiceDescriptor == null)
            {
                // By the time this check runs, the first descriptor has already been stored. The
                // exception still prevents the instance from ever reaching the caller.
                throw new InvalidDataException("countDateReceivingServiceDescriptor is a required property for WiStudentSchoolAssociationReceivingService and cannot be null");
            }
            else
            {
                this.CountDateReceivingServiceDescriptor = countDateReceivingServiceDescriptor;
            }
        }
        /// <summary>
        /// Gets or Sets CountDateNameDescriptor
        /// </summary>
        [DataMember(Name="countDateNameDescriptor", EmitDefaultValue=false)]
        public string CountDateNameDescriptor { get; set; }
        /// <summary>
        /// Gets or Sets CountDateReceivingServiceDescriptor
        /// </summary>
        [DataMember(Name="countDateReceivingServiceDescriptor", EmitDefaultValue=false)]
        public string CountDateReceivingServiceDescriptor { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationReceivingService {\n");
            sb.Append("  CountDateNameDescriptor: ").Append(CountDateNameDescriptor).Append("\n");
            sb.Append("  CountDateReceivingServiceDescriptor: ").Append(CountDateReceivingServiceDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiStudentSchoolAssociationReceivingService);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationReceivingService instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationReceivingService to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationReceivingService input)
        {
            if (input == null)
                return false;

            // String equality here is ordinal and case-sensitive, so descriptors that differ only
            // in letter case count as different.
            return 
                (
                    this.CountDateNameDescriptor == input.CountDateNameDescriptor ||
                    (this.CountDateNameDescriptor != null &&
                    this.CountDateNameDescriptor.Equals(input.CountDateNameDescriptor))
                ) && 
                (
                    this.CountDateReceivingServiceDescriptor == input.CountDateReceivingServiceDescriptor ||
                    (this.CountDateReceivingServiceDescriptor != null &&
                    this.CountDateReceivingServiceDescriptor.Equals(input.CountDateReceivingServiceDescriptor))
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
                int hashCode = 41;
                // The hash uses the same seed of 41 and multiplier of 59 as the other models. A
                // null descriptor is skipped, which keeps equal objects hashing alike.
                if (this.CountDateNameDescriptor != null)
                    hashCode = hashCode * 59 + this.CountDateNameDescriptor.GetHashCode();
                if (this.CountDateReceivingServiceDescriptor != null)
                    hashCode = hashCode * 59 + this.CountDateReceivingServiceDescriptor.GetHashCode();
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
          // The check allows lengths up to and including 306; a length of 307 produces an error. A
          // null value skips the check, and an empty string passes.
          if (this.CountDateNameDescriptor != null && this.CountDateNameDescriptor.Length > 306)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateNameDescriptor, length must be less than 306.", new [] { "CountDateNameDescriptor" });
          }

          // The second descriptor has the same 306-character ceiling and is checked independently.
          // Both messages can appear for one object.
          if (this.CountDateReceivingServiceDescriptor != null && this.CountDateReceivingServiceDescriptor.Length > 306)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateReceivingServiceDescriptor, length must be less than 306.", new [] { "CountDateReceivingServiceDescriptor" });
          }

            yield break;
        }
    }
}
