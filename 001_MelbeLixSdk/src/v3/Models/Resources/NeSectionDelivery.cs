using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the SectionDelivery ODS/API extension resource.  The Valvitec Education Entension for SectionDelivery provides a course section\\u0027s delivery environment values to be captured and initially used to identify funding.  This element provides the ability to identify the method of delivery for section instruction for course sections shared across LEAs.
    /// </summary>
    [DataContract]
    public class NeSectionDelivery :  IEquatable<NeSectionDelivery>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeSectionDelivery" /> class.
        /// </summary>
        /// <param name="SectionDeliveryDescriptor">The mode of instructional delivery .  Descriptor Values: 250 INDEPENDENT FAVTS (Independent Study) 108 ONLINE Distance 109 VIDEO Distance 260 PUBLIC Distance (Polycom) 104 INTERACTIVE Distance (Interactive Television) (required).</param>
        [JsonConstructorAttribute]
        protected NeSectionDelivery() { }
        /// <summary>
        /// A null descriptor throws InvalidDataException. The protected parameterless constructor
        /// lets JSON deserialization skip this check.
        /// </summary>
        public NeSectionDelivery(string SectionDeliveryDescriptor = default(string))
        {
            // to ensure "SectionDeliveryDescriptor" is required (not null)
            if (SectionDeliveryDescriptor == null)
            {
                // The exception type is InvalidDataException from System.IO, not an argument
                // exception.
                throw new InvalidDataException("SectionDeliveryDescriptor is a required property for NeSectionDelivery and cannot be null");
            }
            else
            {
                // The setter is public, so the descriptor can still be cleared to null later.
                // Validate does not flag a null value.
                this.SectionDeliveryDescriptor = SectionDeliveryDescriptor;
            }
        }
        


        /// <summary>
        /// The mode of instructional delivery .  Descriptor Values: 250 INDEPENDENT FAVTS (Independent Study) 108 ONLINE Distance 109 VIDEO Distance 260 PUBLIC Distance (Polycom) 104 INTERACTIVE Distance (Interactive Television)
        /// </summary>
        /// <value>The mode of instructional delivery .  Descriptor Values: 250 INDEPENDENT FAVTS (Independent Study) 108 ONLINE Distance 109 VIDEO Distance 260 PUBLIC Distance (Polycom) 104 INTERACTIVE Distance (Interactive Television)</value>
        [DataMember(Name="sectionDeliveryDescriptor", EmitDefaultValue = false)]
        public string SectionDeliveryDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null descriptor prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class NeSectionDelivery {\n");
            sb.Append("  SectionDeliveryDescriptor: ").Append(SectionDeliveryDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A null descriptor is omitted from the JSON because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Other types and null become null through the cast, which makes the result false.
            return this.Equals(input as NeSectionDelivery);
        }

        /// <summary>
        /// Returns true if NeSectionDelivery instances are equal
        /// </summary>
        /// <param name="input">Instance of NeSectionDelivery to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeSectionDelivery input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // Equality rests only on the descriptor string, using ordinal, case-sensitive string
            // comparison.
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
            // Overflow wraps under unchecked.
            unchecked // Overflow is fine, just wrap
            {
                // A null descriptor leaves the hash at 41. Otherwise it is 41 * 59 +
                // descriptorHash.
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
            // SectionDeliveryDescriptor (string) maxLength
            if(this.SectionDeliveryDescriptor != null && this.SectionDeliveryDescriptor.Length > 306)
            {
                // Null skips the check. Only a length over 306 is reported.
                yield return new ValidationResult("Invalid value for SectionDeliveryDescriptor, length must be less than 306.", new [] { "SectionDeliveryDescriptor" });
            }

            yield break;
        }
    }

}
