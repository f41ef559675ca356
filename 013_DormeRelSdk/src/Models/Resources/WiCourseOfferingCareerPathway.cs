using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WiCourseOfferingCareerPathway
    /// </summary>
    [DataContract]
    public class WiCourseOfferingCareerPathway : IEquatable<WiCourseOfferingCareerPathway>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiCourseOfferingCareerPathway" /> class.
        /// </summary>
        /// <param name="careerPathwayDescriptor">A descriptor for a state-defined university and career pathway program of study within a career and technical education program. (required).</param>
        [JsonConstructorAttribute]
        protected WiCourseOfferingCareerPathway() { }
        /// <summary>
        /// This public constructor is the only path that enforces the required descriptor. Json.NET
        /// uses the protected parameterless constructor, so a deserialized instance can hold a null
        /// descriptor.
        /// </summary>
        public WiCourseOfferingCareerPathway(string careerPathwayDescriptor = default)
        {
            // to ensure "careerPathwayDescriptor" is required (not null)
            if (careerPathwayDescriptor == null) {
                // A null descriptor throws InvalidDataException, so no instance is built. An empty
                // string is accepted.
                throw new InvalidDataException("careerPathwayDescriptor is a required property for WiCourseOfferingCareerPathway and cannot be null");
            } else {
                this.CareerPathwayDescriptor = careerPathwayDescriptor;
            }
        }
        
        /// <summary>
        /// A descriptor for a state-defined university and career pathway program of study within a career and technical education program.
        /// </summary>
        /// <value>A descriptor for a state-defined university and career pathway program of study within a career and technical education program.</value>
        [DataMember(Name="careerPathwayDescriptor", EmitDefaultValue=false)]
        public string CareerPathwayDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null descriptor prints as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class WiCourseOfferingCareerPathway {\n");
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
            // A null descriptor is left out of the JSON because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-matching type or a null argument casts to null, which gives false.
            return this.Equals(input as WiCourseOfferingCareerPathway);
        }

        /// <summary>
        /// Returns true if WiCourseOfferingCareerPathway instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCourseOfferingCareerPathway to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCourseOfferingCareerPathway input)
        {
            // A null argument is never equal to an existing instance.
            if (input == null)
                return false;

            // Strings are compared with ordinal string equality. Two null descriptors count as
            // equal.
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
            // The multiplication may wrap past int.MaxValue, and unchecked keeps it from throwing.
            unchecked // Overflow is fine, just wrap
            {
                // With a descriptor set, the hash is 41 * 59 + its hash, which is 2419 + its hash.
                // With no descriptor, the hash stays 41.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // CareerPathwayDescriptor (string) maxLength
            if (this.CareerPathwayDescriptor != null && this.CareerPathwayDescriptor.Length > 306)
            {
                // This fires only when the length exceeds 306, so a descriptor of exactly 306
                // characters passes. A null descriptor is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CareerPathwayDescriptor, length must be less than 306.", new [] { "CareerPathwayDescriptor" });
            }

            // At most one result is produced, since this type checks only the one field.
            yield break;
        }
    }

}
