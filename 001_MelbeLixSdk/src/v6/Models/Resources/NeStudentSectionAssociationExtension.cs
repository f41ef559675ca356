using System;
using System.Text;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;



namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// NeStudentSectionAssociationExtension
    /// </summary>
    [DataContract]
        public class NeStudentSectionAssociationExtension : IEquatable<NeStudentSectionAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSectionAssociationExtension" /> class.
        /// </summary>
        /// <param name="dualCreditDescriptor">NE-specific: A student receiving both high school and college credit for a course. .</param>
        public NeStudentSectionAssociationExtension(string dualCreditDescriptor = default(string))
        {
            // The descriptor may be null. Its length is checked only by Validate, never here.
            this.DualCreditDescriptor = dualCreditDescriptor;
        }
        
        /// <summary>
        /// NE-specific: A student receiving both high school and college credit for a course. 
        /// </summary>
        /// <value>NE-specific: A student receiving both high school and college credit for a course. </value>
        [DataMember(Name="dualCreditDescriptor", EmitDefaultValue=false)]
        public string DualCreditDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null descriptor appears as an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class NeStudentSectionAssociationExtension {\n");
            sb.Append("  DualCreditDescriptor: ").Append(DualCreditDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // A null descriptor is omitted from the JSON because of EmitDefaultValue=false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Non-matching types become null through the cast and yield false.
            return this.Equals(input as NeStudentSectionAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSectionAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSectionAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSectionAssociationExtension input)
        {
            // Comparing against null always gives false.
            if (input == null)
                return false;

            // The string comparison is ordinal and case-sensitive, so values differing only in
            // letter case are unequal.
            return 
                (
                    this.DualCreditDescriptor == input.DualCreditDescriptor ||
                    (this.DualCreditDescriptor != null &&
                    this.DualCreditDescriptor.Equals(input.DualCreditDescriptor))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wrapping arithmetic is intended, because a string hash times 59 can exceed int
            // range.
            unchecked // Overflow is fine, just wrap
            {
                // A null descriptor leaves the hash at 41.
                var hashCode = 41;
                // Null is skipped so that two instances with null descriptors hash identically.
                if (this.DualCreditDescriptor != null)
                    hashCode = hashCode * 59 + this.DualCreditDescriptor.GetHashCode();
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
            // DualCreditDescriptor (string) maxLength
            if(this.DualCreditDescriptor != null && this.DualCreditDescriptor.Length > 306)
            {
                // The check rejects only lengths above 306. A string of exactly 306 characters
                // passes, and null is not checked at all.
                yield return new ValidationResult("Invalid value for DualCreditDescriptor, length must be less than 306.", new [] { "DualCreditDescriptor" });
            }

            // Ends the sequence. At most one result is produced, for the descriptor length.
            yield break;
        }
    }
}
