namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// WiCourseOfferingExtension
    /// </summary>
    [DataContract]
    public partial class WiCourseOfferingExtension : IEquatable<WiCourseOfferingExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiCourseOfferingExtension class.
        /// </summary>
        /// <param name="careerPathways">careerPathways.</param>
        public WiCourseOfferingExtension(List<WiCourseOfferingCareerPathway> careerPathways = default)
        {
            // The list reference is stored as given, not copied, so later changes by the caller
            // show through this property.
            CareerPathways = careerPathways;
        }

        /// <summary>
        /// Gets or Sets CareerPathways
        /// </summary>
        [DataMember(Name="careerPathways", EmitDefaultValue=false)]
        public List<WiCourseOfferingCareerPathway> CareerPathways { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiCourseOfferingExtension {\n");
            // Append(object) prints the list's type name via List.ToString, not its elements.
            sb.Append("  CareerPathways: ").Append(CareerPathways).Append("\n");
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
            return this.Equals(input as WiCourseOfferingExtension);
        }

        /// <summary>
        /// Returns true if WiCourseOfferingExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCourseOfferingExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCourseOfferingExtension input)
        {
            if (input == null)
                return false;

            // Lists are equal when they are the same reference, including both null, or when they
            // hold equal elements in the same order. A null list never equals an empty one.
            return 
                (
                    this.CareerPathways == input.CareerPathways ||
                    this.CareerPathways != null &&
                    input.CareerPathways != null &&
                    this.CareerPathways.SequenceEqual(input.CareerPathways)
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
                // The hash is 41 when the list is null, otherwise 2419 plus the list's own
                // GetHashCode.
                int hashCode = 41;
                if (this.CareerPathways != null)
                    hashCode = hashCode * 59 + this.CareerPathways.GetHashCode();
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
            // The elements' own limits are not checked from here, so validation never yields a
            // result.
            yield break;
        }
    }
}
