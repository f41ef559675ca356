using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the Section ODS/API extension resource.  The Valvitec Education Entension for Section persists TBD data elements that are not supported in the base ODS/API.
    /// </summary>
    [DataContract]
    public class NeSectionExtension :  IEquatable<NeSectionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeSectionExtension" /> class.
        /// </summary>
        /// <param name="CourseStaffIdOverride">The CourseStaffId assigned to a section in situations of shared instruction across agencies..</param>
        /// <param name="Deliveries">Deliveries.</param>
        public NeSectionExtension(string CourseStaffIdOverride = default(string), List<NeSectionDelivery> Deliveries = default(List<NeSectionDelivery>))
        {
            // Both members are optional. The list is stored by reference, so later changes to the
            // caller's list show up here.
            this.CourseStaffIdOverride = CourseStaffIdOverride;
            // A null list and an empty list are different states. Null is omitted from the JSON,
            // while an empty list is written as an empty array.
            this.Deliveries = Deliveries;
        }
        

        /// <summary>
        /// The CourseStaffId assigned to a section in situations of shared instruction across agencies.
        /// </summary>
        /// <value>The CourseStaffId assigned to a section in situations of shared instruction across agencies.</value>
        [DataMember(Name="courseStaffIdOverride", EmitDefaultValue = false)]
        public string CourseStaffIdOverride { get; set; }

        /// <summary>
        /// Gets or Sets Deliveries
        /// </summary>
        [DataMember(Name="deliveries", EmitDefaultValue = false)]
        public List<NeSectionDelivery> Deliveries { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The list is appended through its own ToString, which does not print the individual
            // deliveries.
            var sb = new StringBuilder();
            sb.Append("class NeSectionExtension {\n");
            sb.Append("  CourseStaffIdOverride: ").Append(CourseStaffIdOverride).Append("\n");
            sb.Append("  Deliveries: ").Append(Deliveries).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Each delivery in the list is serialized with its own data contract.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast sends non-matching types through as null, and null yields false.
            return this.Equals(input as NeSectionExtension);
        }

        /// <summary>
        /// Returns true if NeSectionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeSectionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeSectionExtension input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // The lists match when they are the same reference, or when both are non-null and
            // contain equal deliveries in the same order. A null list never equals an empty one.
            return 
                (
                    this.CourseStaffIdOverride == input.CourseStaffIdOverride ||
                    (this.CourseStaffIdOverride != null &&
                    this.CourseStaffIdOverride.Equals(input.CourseStaffIdOverride))
                ) && 
                (
                    this.Deliveries == input.Deliveries ||
                    this.Deliveries != null &&
                    input.Deliveries != null &&
                    this.Deliveries.SequenceEqual(input.Deliveries)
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
                // The list's own hash, not a hash of its contents, is folded in after the staff
                // id.
                int hashCode = 41;
                if (this.CourseStaffIdOverride != null)
                    hashCode = hashCode * 59 + this.CourseStaffIdOverride.GetHashCode();
                if (this.Deliveries != null)
                    hashCode = hashCode * 59 + this.Deliveries.GetHashCode();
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
            // CourseStaffIdOverride (string) maxLength
            if(this.CourseStaffIdOverride != null && this.CourseStaffIdOverride.Length > 10)
            {
                // The limit here is 10, not 306. Null skips the check, and only a length over 10
                // is reported.
                yield return new ValidationResult("Invalid value for CourseStaffIdOverride, length must be less than 10.", new [] { "CourseStaffIdOverride" });
            }

            yield break;
        }
    }

}
