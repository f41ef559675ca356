using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Models.Resources
{
    /// <summary>
    /// An institution operating as a unit that provides another step in a sequence of steps to complete the requirements of an educational level.
    /// </summary>
	[DataContract]
    public class EdfixcrdcSchoolExtension : IEquatable<EdfixcrdcSchoolExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcSchoolExtension" /> class.
        /// </summary>
        /// <param name="alternativeStatusDescriptor">An indication of whether the school is categorized as an Alternative School.  Alternative schools are public elementary/secondary schools that address needs of students that typically cannot be met in a regular school program: 1) provide nontraditional education; 2) serve as an adjunct to a regular school; 3) or fall outside the categories of regular, special education, or vocational education at a public elementary/secondary school. Source – State Non-Fiscal Surveys of Public Elementary/Secondary Education.  This element CANNOT be equal to &quot;Not Alternative School&quot;..</param>
        /// <param name="ungradedDetailDescriptor">An indication of whether the school is categorized as an Ungraded school. An ungraded school is a public elementary school consisting of kindergarten and/or first grade(s) through third grade; a middle school consisting of fourth grade through eighth grade; a secondary school consisting of ninth grade through twelfth grade; or a public school with no grade classification (CCD Non-Fiscal Education Agency Survey Handbook, 2009). This element CANNOT be equal to &quot;Graded School&quot;..</param>
        /// <param name="technology">technology.</param>
        public EdfixcrdcSchoolExtension(string alternativeStatusDescriptor = null, string ungradedDetailDescriptor = null, EdfixcrdcSchoolTechnology technology = null)
        {
            // All three members are optional and stored without checks. Lengths are checked only
            // in Validate.
            this.AlternativeStatusDescriptor = alternativeStatusDescriptor;
            this.UngradedDetailDescriptor = ungradedDetailDescriptor;
            // Technology is stored as given, so its own required fields were already enforced when
            // it was constructed.
            this.Technology = technology;
        }

        /// <summary>
        /// An indication of whether the school is categorized as an Alternative School.  Alternative schools are public elementary/secondary schools that address needs of students that typically cannot be met in a regular school program: 1) provide nontraditional education; 2) serve as an adjunct to a regular school; 3) or fall outside the categories of regular, special education, or vocational education at a public elementary/secondary school. Source – State Non-Fiscal Surveys of Public Elementary/Secondary Education.  This element CANNOT be equal to \&quot;Not Alternative School\&quot;.
        /// </summary>
        /// <value>An indication of whether the school is categorized as an Alternative School.  Alternative schools are public elementary/secondary schools that address needs of students that typically cannot be met in a regular school program: 1) provide nontraditional education; 2) serve as an adjunct to a regular school; 3) or fall outside the categories of regular, special education, or vocational education at a public elementary/secondary school. Source – State Non-Fiscal Surveys of Public Elementary/Secondary Education.  This element CANNOT be equal to \&quot;Not Alternative School\&quot;.</value>
        [DataMember(Name="alternativeStatusDescriptor", EmitDefaultValue=false)]
        public string AlternativeStatusDescriptor { get; set; }

        /// <summary>
        /// An indication of whether the school is categorized as an Ungraded school. An ungraded school is a public elementary school consisting of kindergarten and/or first grade(s) through third grade; a middle school consisting of fourth grade through eighth grade; a secondary school consisting of ninth grade through twelfth grade; or a public school with no grade classification (CCD Non-Fiscal Education Agency Survey Handbook, 2009). This element CANNOT be equal to \&quot;Graded School\&quot;.
        /// </summary>
        /// <value>An indication of whether the school is categorized as an Ungraded school. An ungraded school is a public elementary school consisting of kindergarten and/or first grade(s) through third grade; a middle school consisting of fourth grade through eighth grade; a secondary school consisting of ninth grade through twelfth grade; or a public school with no grade classification (CCD Non-Fiscal Education Agency Survey Handbook, 2009). This element CANNOT be equal to \&quot;Graded School\&quot;.</value>
        [DataMember(Name="ungradedDetailDescriptor", EmitDefaultValue=false)]
        public string UngradedDetailDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets Technology
        /// </summary>
        [DataMember(Name="technology", EmitDefaultValue=false)]
        public EdfixcrdcSchoolTechnology Technology { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcSchoolExtension {\n");
            sb.Append("  AlternativeStatusDescriptor: ").Append(AlternativeStatusDescriptor).Append("\n");
            sb.Append("  UngradedDetailDescriptor: ").Append(UngradedDetailDescriptor).Append("\n");
            sb.Append("  Technology: ").Append(Technology).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            // Any null member is omitted from the JSON, so a fully empty extension serializes as
            // an empty object.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcSchoolExtension);
        }

        /// <summary>
        /// Returns true if EdfixcrdcSchoolExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcSchoolExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcSchoolExtension input)
        {
            if (input == null)
                return false;

            // All three members must match. Technology equality defers to
            // EdfixcrdcSchoolTechnology.Equals, which compares all five of its values.
            return 
                (
                    this.AlternativeStatusDescriptor == input.AlternativeStatusDescriptor ||
                    (this.AlternativeStatusDescriptor != null &&
                    this.AlternativeStatusDescriptor.Equals(input.AlternativeStatusDescriptor))
                ) && 
                (
                    this.UngradedDetailDescriptor == input.UngradedDetailDescriptor ||
                    (this.UngradedDetailDescriptor != null &&
                    this.UngradedDetailDescriptor.Equals(input.UngradedDetailDescriptor))
                ) && 
                (
                    this.Technology == input.Technology ||
                    (this.Technology != null &&
                    this.Technology.Equals(input.Technology))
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
                // Only non-null members feed the hash, each multiplying the running value by 59
                // before its hash is added.
                int hashCode = 41;
                if (this.AlternativeStatusDescriptor != null)
                    hashCode = hashCode * 59 + this.AlternativeStatusDescriptor.GetHashCode();
                if (this.UngradedDetailDescriptor != null)
                    hashCode = hashCode * 59 + this.UngradedDetailDescriptor.GetHashCode();
                if (this.Technology != null)
                    hashCode = hashCode * 59 + this.Technology.GetHashCode();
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
            // AlternativeStatusDescriptor (string) maxLength
            if(this.AlternativeStatusDescriptor != null && this.AlternativeStatusDescriptor.Length > 306)
            {
                // Each descriptor is checked on its own, so both can be reported in one pass.
                // Lengths up to 306 pass.
                yield return new ValidationResult("Invalid value for AlternativeStatusDescriptor, length must be less than 306.", new [] { "AlternativeStatusDescriptor" });
            }
            // UngradedDetailDescriptor (string) maxLength
            if(this.UngradedDetailDescriptor != null && this.UngradedDetailDescriptor.Length > 306)
            {
                // Technology is not validated from here, so rules on its values are not reached
                // through this Validate.
                yield return new ValidationResult("Invalid value for UngradedDetailDescriptor, length must be less than 306.", new [] { "UngradedDetailDescriptor" });
            }

            yield break;
        }
    }
}
