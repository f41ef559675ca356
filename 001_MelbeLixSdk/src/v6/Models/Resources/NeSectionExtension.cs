using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// NeSectionExtension
    /// </summary>
    [DataContract]
    public class NeSectionExtension :  IEquatable<NeSectionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeSectionExtension" /> class.
        /// </summary>
        /// <param name="courseStaffIdOverride">auto-assigned Tre identifier for the override new staff member associated with the section.   A system-assigned 10 character string used to identify faculty-staff records.  Active with v3.0 releases..</param>
        /// <param name="deliveries">deliveries.</param>
        public NeSectionExtension(string courseStaffIdOverride = default(string), List<NeSectionDelivery> deliveries = default(List<NeSectionDelivery>))
        {
            // Both members are optional and stored as given.
            this.CourseStaffIdOverride = courseStaffIdOverride;
            // The caller's list is stored by reference, not copied, so later additions or removals
            // through that list change this object too.
            this.Deliveries = deliveries;
        }
        
        /// <summary>
        /// auto-assigned &lt;pre&gt;Tre&lt;br /&gt;identifier for the override new staff member associated with the section.&lt;br /&gt; A system-assigned 10 character string used to identify faculty-staff records.  Active with v3.0 releases.&lt;br /&gt;&lt;/pre&gt;
        /// </summary>
        /// <value>auto-assigned &lt;pre&gt;Tre&lt;br /&gt;identifier for the override new staff member associated with the section.&lt;br /&gt; A system-assigned 10 character string used to identify faculty-staff records.  Active with v3.0 releases.&lt;br /&gt;&lt;/pre&gt;</value>
        [DataMember(Name="courseStaffIdOverride", EmitDefaultValue=false)]
        public string CourseStaffIdOverride { get; set; }

        /// <summary>
        /// Gets or Sets Deliveries
        /// </summary>
        [DataMember(Name="deliveries", EmitDefaultValue=false)]
        public List<NeSectionDelivery> Deliveries { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeSectionExtension {\n");
            sb.Append("  CourseStaffIdOverride: ").Append(CourseStaffIdOverride).Append("\n");
            // The list is appended through List's own ToString, which prints the type name, not
            // the contained deliveries.
            sb.Append("  Deliveries: ").Append(Deliveries).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Each delivery is serialized in list order as a nested object; a null list is
            // omitted.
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
            return this.Equals(input as NeSectionExtension);
        }

        /// <summary>
        /// Returns true if NeSectionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeSectionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeSectionExtension input)
        {
            if (input == null)
                return false;

            // Deliveries match when both lists are the same instance or both are null, or when
            // they hold equal deliveries in the same order. A reordered list is unequal, and a
            // null list is unequal to an empty one.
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
            // Wraparound is intended.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41, multiplier 59, null members skipped. The list contributes the hash
                // returned by List's own GetHashCode.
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
            // Section CourseStaffIdOverride Maximum Length 10
            if (this.CourseStaffIdOverride != null && this.CourseStaffIdOverride.Length > 10)
            {
                // 10 characters pass; 11 or more fail. The deliveries inside the list are not
                // validated by this method.
                yield return new ValidationResult("Invalid value for CourseStaffIdOverride, length must be less than 10.", new [] { "CourseStaffIdOverride" });
            }
         
        }
    }
}
