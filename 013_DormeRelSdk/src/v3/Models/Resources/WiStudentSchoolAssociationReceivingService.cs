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
    /// One received-service entry keyed by a count-date name. Both descriptors are required through
    /// the public constructor.
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationReceivingService : IEquatable<WiStudentSchoolAssociationReceivingService>, IValidatableObject
    {
        /// <summary>
        /// Deserialization goes through this constructor, so neither required-field check below
        /// runs for JSON input.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationReceivingService() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationReceivingService" /> class.
        /// </summary>
        /// <param name="countDateNameDescriptor">countDateNameDescriptor (required).</param>
        /// <param name="countDateReceivingServiceDescriptor">countDateReceivingServiceDescriptor (required).</param>
        public WiStudentSchoolAssociationReceivingService(string countDateNameDescriptor = default(string), string countDateReceivingServiceDescriptor = default(string))
        {
            // to ensure "countDateNameDescriptor" is required (not null)
            if (countDateNameDescriptor == null)
            {
                // The first null check throws before the second argument is looked at. When both
                // arguments are null, only this message is reported.
                throw new InvalidDataException("countDateNameDescriptor is a required property for WiStudentSchoolAssociationReceivingService and cannot be null");
            }
            else
            {
                this.CountDateNameDescriptor = countDateNameDescriptor;
            }
            // to ensure "countDateReceivingServiceDescriptor" is required (not null)
            if (countDateReceivingServiceDescriptor == null)
            {
                // Reaching this check means the first descriptor was already stored. The exception
                // still discards the whole object.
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
            var sb = new StringBuilder();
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
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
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

            // Both descriptors must match ordinally. A null on one side matches only a null on the
            // other.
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
                // With descriptor hashes a and b, the result is (41 * 59 + a) * 59 + b, so
                // swapping the two values changes the hash.
                int hashCode = 41;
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
            // Each descriptor may be up to 306 characters long. A length of 307 or more yields a
            // result naming only that member.
            if (this.CountDateNameDescriptor != null) {
            if(this.CountDateNameDescriptor.Length > 306) {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateNameDescriptor, length must be less than 306.", new [] { "CountDateNameDescriptor" });
            }
            }

            // This check runs even when the first one failed, so a caller can receive two results.
            if (this.CountDateReceivingServiceDescriptor != null) {
            if(this.CountDateReceivingServiceDescriptor.Length > 306) {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateReceivingServiceDescriptor, length must be less than 306.", new [] { "CountDateReceivingServiceDescriptor" });
            }
            }

            yield break;
        }
    }

}
