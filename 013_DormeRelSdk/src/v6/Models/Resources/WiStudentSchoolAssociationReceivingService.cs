using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
namespace DormeRel.Sdk.v6.Models.Resources {
    /// <summary>
    /// WiStudentSchoolAssociationReceivingService
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationReceivingService : IEquatable<WiStudentSchoolAssociationReceivingService>, IValidatableObject {
        /// <summary>
        /// Json.NET uses this constructor during deserialization, bypassing both required checks.
        /// It is protected so other code cannot create an unchecked instance.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationReceivingService() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationReceivingService" /> class.
        /// </summary>
        /// <param name="countDateNameDescriptor">The fully qualified URI to the Count Date Name descriptor. (required).</param>
        /// <param name="countDateReceivingServiceDescriptor">The fully qualified URI to the Count Date Receiving Service descriptor. (required).</param>
        public WiStudentSchoolAssociationReceivingService(string countDateNameDescriptor = null, string countDateReceivingServiceDescriptor = null) {

            // Both descriptors are required. The first one is checked and assigned before the
            // second is checked, so if the second is missing, the exception discards the partly
            // filled object.
            if (countDateNameDescriptor == null) {
                throw new System.IO.InvalidDataException("countDateNameDescriptor is a required property for WiStudentSchoolAssociationReceivingService and cannot be null");
            }

            this.CountDateNameDescriptor = countDateNameDescriptor;

            // A null second descriptor throws even when the first one is valid. Empty strings pass
            // both checks.
            if (countDateReceivingServiceDescriptor == null) {
                throw new System.IO.InvalidDataException("countDateReceivingServiceDescriptor is a required property for WiStudentSchoolAssociationReceivingService and cannot be null");
            }

            this.CountDateReceivingServiceDescriptor = countDateReceivingServiceDescriptor;
        }

        /// <summary>
        /// The fully qualified URI to the Count Date Name descriptor.
        /// </summary>
        /// <value>The fully qualified URI to the Count Date Name descriptor.</value>
        [DataMember(Name = "countDateNameDescriptor", EmitDefaultValue = false)]
        public string CountDateNameDescriptor { get; set; }
        /// <summary>
        /// The fully qualified URI to the Count Date Receiving Service descriptor.
        /// </summary>
        /// <value>The fully qualified URI to the Count Date Receiving Service descriptor.</value>
        [DataMember(Name = "countDateReceivingServiceDescriptor", EmitDefaultValue = false)]
        public string CountDateReceivingServiceDescriptor { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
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
        public virtual string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as WiStudentSchoolAssociationReceivingService);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationReceivingService instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationReceivingService to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationReceivingService input) {
            if (input == null)
                return false;

            // Both descriptors must match, using ordinal, case-sensitive comparison. Swapping the
            // two values between fields makes instances unequal.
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // Fields are mixed in order, so swapping the two descriptor values between fields
                // usually changes the hash. With both set, the result is (41 * 59 + h1) * 59 + h2.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // CountDateNameDescriptor (string) maxLength
            if (this.CountDateNameDescriptor != null && this.CountDateNameDescriptor.Length > 306) {
                // Lengths up to 306 pass. Each descriptor is checked separately, so one instance
                // can yield two results, one for each member.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateNameDescriptor, length must be less than 306.", new[] { "CountDateNameDescriptor" });
            }

            // CountDateReceivingServiceDescriptor (string) maxLength
            if (this.CountDateReceivingServiceDescriptor != null && this.CountDateReceivingServiceDescriptor.Length > 306) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CountDateReceivingServiceDescriptor, length must be less than 306.", new[] { "CountDateReceivingServiceDescriptor" });
            }

            yield break;
        }
    }
}
