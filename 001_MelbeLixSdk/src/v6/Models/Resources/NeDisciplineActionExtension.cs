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
    /// NeDisciplineActionExtension
    /// </summary>
    [DataContract]
    public class NeDisciplineActionExtension :  IEquatable<NeDisciplineActionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeDisciplineActionExtension" /> class.
        /// </summary>
        /// <param name="unilateralRemovalDescriptor">The identifier of occurrence that ends up a student removal allowing school officials to remove students who bring dangerous contraband materials to school and those for serious disciplinary issues &lt;BR&gt;serious disctiplinary issues.</param>
        /// <param name="gfsaExpulsionModifiedToLessThanOneYear">&lt;pre&gt;&lt;br /&gt;Indicator for determining whether the length of stay in the disciplinary environment was adjusted to no more than one calendar year due to the student&#x27;s disability.&lt;br /&gt;&lt;/pre&gt;.</param>
        public NeDisciplineActionExtension(string unilateralRemovalDescriptor = default(string), bool? gfsaExpulsionModifiedToLessThanOneYear = default(bool?))
        {
            // No field is required and no parameterless constructor exists, so Json.NET builds
            // instances through this constructor with defaults for absent members.
            this.UnilateralRemovalDescriptor = unilateralRemovalDescriptor;
            // A null flag means "not reported", which is distinct from false. It is omitted from
            // JSON because EmitDefaultValue is false.
            this.GfsaExpulsionModifiedToLessThanOneYear = gfsaExpulsionModifiedToLessThanOneYear;
        }
        
        /// <summary>
        /// The identifier of occurrence that ends up a student removal allowing school officials to remove students who bring dangerous contraband materials to school and those for serious disciplinary issues &lt;BR&gt;serious disctiplinary issues
        /// </summary>
        /// <value>The identifier of occurrence that ends up a student removal allowing school officials to remove students who bring dangerous contraband materials to school and those for serious disciplinary issues &lt;BR&gt;serious disctiplinary issues</value>
        [DataMember(Name="unilateralRemovalDescriptor", EmitDefaultValue=false)]
        public string UnilateralRemovalDescriptor { get; set; }

        /// <summary>
        /// &lt;pre&gt;&lt;br /&gt;Indicator for determining whether the length of stay in the disciplinary environment was adjusted to no more than one calendar year due to the student&#x27;s disability.&lt;br /&gt;&lt;/pre&gt;
        /// </summary>
        /// <value>&lt;pre&gt;&lt;br /&gt;Indicator for determining whether the length of stay in the disciplinary environment was adjusted to no more than one calendar year due to the student&#x27;s disability.&lt;br /&gt;&lt;/pre&gt;</value>
        [DataMember(Name="gfsaExpulsionModifiedToLessThanOneYear", EmitDefaultValue=false)]
        public bool? GfsaExpulsionModifiedToLessThanOneYear { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class NeDisciplineActionExtension {\n");
            sb.Append("  UnilateralRemovalDescriptor: ").Append(UnilateralRemovalDescriptor).Append("\n");
            // A null flag appends nothing, while true and false print as "True" and "False".
            sb.Append("  GfsaExpulsionModifiedToLessThanOneYear: ").Append(GfsaExpulsionModifiedToLessThanOneYear).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented Json.NET output. Null members are dropped, so an empty extension serializes
            // as an empty object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type or null yields false through the as-cast.
            return this.Equals(input as NeDisciplineActionExtension);
        }

        /// <summary>
        /// Returns true if NeDisciplineActionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeDisciplineActionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeDisciplineActionExtension input)
        {
            if (input == null)
                return false;

            // Null equals only null, so a missing flag and a false flag are unequal. The
            // descriptor compares ordinally and case-sensitively.
            return 
                (
                    this.UnilateralRemovalDescriptor == input.UnilateralRemovalDescriptor ||
                    (this.UnilateralRemovalDescriptor != null &&
                    this.UnilateralRemovalDescriptor.Equals(input.UnilateralRemovalDescriptor))
                ) && 
                (
                    this.GfsaExpulsionModifiedToLessThanOneYear == input.GfsaExpulsionModifiedToLessThanOneYear ||
                    (this.GfsaExpulsionModifiedToLessThanOneYear != null &&
                    this.GfsaExpulsionModifiedToLessThanOneYear.Equals(input.GfsaExpulsionModifiedToLessThanOneYear))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps silently; checked arithmetic could throw.
            unchecked // Overflow is fine, just wrap
            {
                // Starting at 41, each non-null field adds as hash * 59 + fieldHash. With nothing
                // set, the result is 41. A false flag still contributes its hash, so it differs
                // from a null flag.
                int hashCode = 41;
                if (this.UnilateralRemovalDescriptor != null)
                    hashCode = hashCode * 59 + this.UnilateralRemovalDescriptor.GetHashCode();

                if (this.GfsaExpulsionModifiedToLessThanOneYear != null)
                    hashCode = hashCode * 59 + this.GfsaExpulsionModifiedToLessThanOneYear.GetHashCode();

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
            // UnilateralRemovalDescriptor Maximum Length 306
            if (this.UnilateralRemovalDescriptor != null && this.UnilateralRemovalDescriptor.Length > 306)
            {
                // 306 characters pass; 307 or more fail. A null descriptor is accepted because the
                // field is optional.
                yield return new ValidationResult("Invalid value for UnilateralRemovalDescriptor, length must be less than 306.", new [] { "UnilateralRemovalDescriptor" });
            }
         
        }
    }
}
