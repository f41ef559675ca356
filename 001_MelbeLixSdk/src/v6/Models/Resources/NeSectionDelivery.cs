using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.IO;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Models.Resources
{ 

    /// <summary>
    /// NeSectionDelivery
    /// </summary>
    [DataContract]
    public class NeSectionDelivery :  IEquatable<NeSectionDelivery>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeSectionDelivery" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NeSectionDelivery() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NeSectionDelivery" /> class.
        /// </summary>
        /// <param name="sectionDeliveryDescriptor">The identifier of the method or manner used to convey the lessons to students.  identifier of the method or manner used to convey the lessons to students. (required).</param>
        public NeSectionDelivery(string sectionDeliveryDescriptor = default(string))
        {
            // to ensure "sectionDeliveryDescriptor" is required (not null)
            if (sectionDeliveryDescriptor == null)
            {
                // This is the only field and it is required. Json.NET uses the protected
                // parameterless constructor, so deserialized instances skip this null check.
                throw new InvalidDataException("sectionDeliveryDescriptor is a required property for NeSectionDelivery and cannot be null");
            }
            else
            {
                // Only null is rejected; an empty string is accepted here and by Validate.
                this.SectionDeliveryDescriptor = sectionDeliveryDescriptor;
            }
        }
        
        /// <summary>
        /// The identifier of the method or manner used to convey the lessons to students
        /// </summary>
        /// <value>The identifier of the method or manner used to convey the lessons to students</value>
        [DataMember(Name="sectionDeliveryDescriptor", EmitDefaultValue=false)]
        public string SectionDeliveryDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeSectionDelivery {\n");
            // A null descriptor prints as an empty field.
            sb.Append("  SectionDeliveryDescriptor: ").Append(SectionDeliveryDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null descriptor is omitted, giving {} in the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type or null gives false.
            return this.Equals(input as NeSectionDelivery);
        }

        /// <summary>
        /// Returns true if NeSectionDelivery instances are equal
        /// </summary>
        /// <param name="input">Instance of NeSectionDelivery to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeSectionDelivery input)
        {
            if (input == null)
                return false;

            // Equal when both descriptors are null or match ordinally and case-sensitively. This
            // is what lets lists of deliveries be compared element by element.
            return 
                (
                    this.SectionDeliveryDescriptor == input.SectionDeliveryDescriptor ||
                    (this.SectionDeliveryDescriptor != null &&
                    this.SectionDeliveryDescriptor.Equals(input.SectionDeliveryDescriptor))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wraparound is intended.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41. With a descriptor set, the result is 2419 + the descriptor's hash; with
                // null, it stays 41.
                int hashCode = 41;
                if (this.SectionDeliveryDescriptor != null)
                    hashCode = hashCode * 59 + this.SectionDeliveryDescriptor.GetHashCode();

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
            // SectionDeliveryDescriptor Maximum Length 306
            if (this.SectionDeliveryDescriptor != null && this.SectionDeliveryDescriptor.Length > 306)
            {
                // 306 characters pass; 307 or more fail.
                yield return new ValidationResult("Invalid value for SectionDeliveryDescriptor, length must be less than 306.", new [] { "SectionDeliveryDescriptor" });
            }
         
        }
    }
}
