namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// WiCourseOfferingCareerPathway
    /// </summary>
    [DataContract]
    public partial class WiCourseOfferingCareerPathway : IEquatable<WiCourseOfferingCareerPathway>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiCourseOfferingCareerPathway class.
        /// </summary>
        /// <param name="careerPathwayDescriptor">The description for the type of career pathway. (required).</param>
        [JsonConstructorAttribute]
        protected WiCourseOfferingCareerPathway() { }

        /// <summary>
        /// The public constructor rejects a null descriptor even though the parameter defaults to
        /// null, so calling it with no argument always throws. Json.NET uses the protected
        /// parameterless constructor instead, so a deserialized instance skips this check.
        /// </summary>
        public WiCourseOfferingCareerPathway(string careerPathwayDescriptor = default)
        {
            // The check is for null only; an empty string passes and is stored.
            if (careerPathwayDescriptor == null)
                throw new InvalidDataException("careerPathwayDescriptor is a required property for WiCourseOfferingCareerPathway and cannot be null");
            else
                CareerPathwayDescriptor = careerPathwayDescriptor;
        }

        /// <summary>
        /// The description for the type of career pathway.
        /// </summary>
        /// <value>The description for the type of career pathway.</value>
        [DataMember(Name="careerPathwayDescriptor", EmitDefaultValue=false)]
        public string CareerPathwayDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiCourseOfferingCareerPathway {\n");
            // A null descriptor, reachable through the setter or deserialization, prints as an
            // empty value.
            sb.Append("  CareerPathwayDescriptor: ").Append(CareerPathwayDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as WiCourseOfferingCareerPathway);
        }

        /// <summary>
        /// Returns true if WiCourseOfferingCareerPathway instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCourseOfferingCareerPathway to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCourseOfferingCareerPathway input)
        {
            if (input == null)
                return false;

            // String equality here is ordinal and case-sensitive, and two nulls compare equal
            // through the reference test.
            return 
                (
                    this.CareerPathwayDescriptor == input.CareerPathwayDescriptor ||
                    (this.CareerPathwayDescriptor != null &&
                    this.CareerPathwayDescriptor.Equals(input.CareerPathwayDescriptor))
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
                // The hash is 41 when the descriptor is null, else 2419 + the string's hash,
                // wrapping on overflow.
                int hashCode = 41;
                if (this.CareerPathwayDescriptor != null)
                    hashCode = hashCode * 59 + this.CareerPathwayDescriptor.GetHashCode();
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
            // CareerPathwayDescriptor (string) maxLength
            if(this.CareerPathwayDescriptor != null && this.CareerPathwayDescriptor.Length > 306)
            {
                // The limit is inclusive: a length of 306 passes and 307 yields this result. A
                // null value is not reported here.
                yield return new ValidationResult("Invalid value for CareerPathwayDescriptor, length must be less than 306.", new [] { "CareerPathwayDescriptor" });
            }

        }
    }
}
