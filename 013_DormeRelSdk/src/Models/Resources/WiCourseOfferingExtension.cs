using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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
    /// WiCourseOfferingExtension
    /// </summary>
    [DataContract]
    public class WiCourseOfferingExtension : IEquatable<WiCourseOfferingExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiCourseOfferingExtension" /> class.
        /// </summary>
        /// <param name="careerPathways">careerPathways.</param>
        public WiCourseOfferingExtension(List<WiCourseOfferingCareerPathway> careerPathways = default)
        {
            // The list reference is stored as given, not copied, so later changes to the caller's
            // list show up here.
            this.CareerPathways = careerPathways;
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
            // The list is appended through its own ToString, so the output shows the list type and
            // not its elements.
            var sb = new StringBuilder();
            sb.Append("class WiCourseOfferingExtension {\n");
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
            // The pathways are serialized in list order. A null list is omitted from the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of another type, gives false.
            return this.Equals(input as WiCourseOfferingExtension);
        }

        /// <summary>
        /// Returns true if WiCourseOfferingExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiCourseOfferingExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiCourseOfferingExtension input)
        {
            // A null argument is never equal.
            if (input == null)
                return false;

            // Two lists match when they are the same reference, or when both are non-null with
            // equal elements in the same order. A null list never matches an empty one.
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
            // The arithmetic wraps past int.MaxValue instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // The hash takes the list object's own hash code, not its elements', into hash *
                // 59 + h.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Element limits are left to each pathway's own validation. This type adds none.
            yield break;
        }
    }

}
