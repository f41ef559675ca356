/*
 * Holds a single reporting-tag descriptor string as a serializable model. The public constructor
 * rejects a null descriptor, while JSON deserialization goes through the protected constructor
 * instead. Equality, hashing and validation all look at that one string.
 */
namespace MelbeLix.Sdk.Models.Resources
{
    using System;
    using System.Linq;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    

    [DataContract]
    public class RalvoBexProgramDimensionReportingTag : IEquatable<RalvoBexProgramDimensionReportingTag>, IValidatableObject
    {
        /// <summary>
        /// Json.NET uses this parameterless constructor when deserializing. The null check in the
        /// public constructor therefore does not run for parsed input, and the property can stay
        /// null.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexProgramDimensionReportingTag() { }
        public RalvoBexProgramDimensionReportingTag(string reportingTagDescriptor = default(string))
        {
            // to ensure "reportingTagDescriptor" is required (not null)
            if (reportingTagDescriptor == null)
            {
                // The parameter defaults to null, so calling the public constructor with no
                // arguments lands here.
                throw new InvalidDataException("reportingTagDescriptor is a required property for RalvoBexProgramDimensionReportingTag and cannot be null");
            }
            else
            {
                this.ReportingTagDescriptor = reportingTagDescriptor;
            }
        }

        
        /// <summary>
        /// Because the class carries DataContract, only DataMember properties are serialized, under
        /// the given Name. EmitDefaultValue=false leaves the key out of ToJson output when the
        /// value is null.
        /// </summary>
        [DataMember(Name="reportingTagDescriptor", EmitDefaultValue=false)]
        public string ReportingTagDescriptor { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class RalvoBexProgramDimensionReportingTag {\n");
            sb.Append("  ReportingTagDescriptor: ").Append(ReportingTagDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        public override bool Equals(object input)
        {
            return Equals(input as RalvoBexProgramDimensionReportingTag);
        }

        public bool Equals(RalvoBexProgramDimensionReportingTag input)
        {
            if (input == null)
                return false;

            // Strings compare ordinally and case-sensitively, and two instances whose descriptors
            // are both null compare equal.
            return 
                (
                    this.ReportingTagDescriptor == input.ReportingTagDescriptor ||
                    (this.ReportingTagDescriptor != null &&
                    this.ReportingTagDescriptor.Equals(input.ReportingTagDescriptor))
                );

        }

        public override int GetHashCode()
        {
            unchecked 
            {
                // Uses seed 41 and multiplier 59 in unchecked arithmetic. With a null descriptor
                // the result is 41; otherwise it is 41*59 + hash, which is 2419 plus the string's
                // hash.
                int hashCode = 41;
                if (this.ReportingTagDescriptor != null)
                    hashCode = (hashCode * 59) + this.ReportingTagDescriptor.GetHashCode();
                return hashCode;
            }
        }

        
        
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            
            // ReportingTagDescriptor (string) maxLength
            if(this.ReportingTagDescriptor != null && this.ReportingTagDescriptor.Length > 306)
            {
                // Up to 306 characters pass and 307 yields this result. A null descriptor skips
                // the check entirely, so a missing value is not reported here.
                yield return new ValidationResult("Invalid value for ReportingTagDescriptor, length must be less than 306.", new [] { "ReportingTagDescriptor" });
            }

            yield break;
        }
        
    }
}
