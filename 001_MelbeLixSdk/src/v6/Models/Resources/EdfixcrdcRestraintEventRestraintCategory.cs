using System;
using System.Collections;
using System.IO;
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
    /// A category of how a child or student is physically restrained.
    /// </summary>
	[DataContract]
    public class EdfixcrdcRestraintEventRestraintCategory : IEquatable<EdfixcrdcRestraintEventRestraintCategory>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcRestraintEventRestraintCategory" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected EdfixcrdcRestraintEventRestraintCategory() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcRestraintEventRestraintCategory" /> class.
        /// </summary>
        /// <param name="restraintCategoryDescriptor">The category of the physical restraint, which shall be reported for the incident. (required).</param>
        public EdfixcrdcRestraintEventRestraintCategory(string restraintCategoryDescriptor = null)
        {
            // to ensure "restraintCategoryDescriptor" is required (not null)
            if (restraintCategoryDescriptor == null) {
                // A descriptor is mandatory. An empty string passes, because only null is
                // rejected.
                throw new InvalidDataException("restraintCategoryDescriptor is a required property for EdfixcrdcRestraintEventRestraintCategory and cannot be null");
            }
            else
            {
                this.RestraintCategoryDescriptor = restraintCategoryDescriptor;
            }
        }

        /// <summary>
        /// The category of the physical restraint, which shall be reported for the incident.
        /// </summary>
        /// <value>The category of the physical restraint, which shall be reported for the incident.</value>
        [DataMember(Name="restraintCategoryDescriptor", EmitDefaultValue=false)]
        public string RestraintCategoryDescriptor { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcRestraintEventRestraintCategory {\n");
            // Prints the descriptor text as is, with no quoting.
            sb.Append("  RestraintCategoryDescriptor: ").Append(RestraintCategoryDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcRestraintEventRestraintCategory);
        }

        /// <summary>
        /// Returns true if EdfixcrdcRestraintEventRestraintCategory instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcRestraintEventRestraintCategory to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcRestraintEventRestraintCategory input)
        {
            if (input == null)
                return false;

            // Ordinal, case-sensitive comparison. Descriptors differing only in case are unequal.
            return 
                (
                    this.RestraintCategoryDescriptor == input.RestraintCategoryDescriptor ||
                    (this.RestraintCategoryDescriptor != null &&
                    this.RestraintCategoryDescriptor.Equals(input.RestraintCategoryDescriptor))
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
                int hashCode = 41;
                if (this.RestraintCategoryDescriptor != null)
                    hashCode = hashCode * 59 + this.RestraintCategoryDescriptor.GetHashCode();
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
            // RestraintCategoryDescriptor (string) maxLength
            if(this.RestraintCategoryDescriptor != null && this.RestraintCategoryDescriptor.Length > 306)
            {
                // Lengths up to and including 306 pass. Anything longer yields one result naming
                // RestraintCategoryDescriptor.
                yield return new ValidationResult("Invalid value for RestraintCategoryDescriptor, length must be less than 306.", new [] { "RestraintCategoryDescriptor" });
            }
            yield break;
        }
    }
}
