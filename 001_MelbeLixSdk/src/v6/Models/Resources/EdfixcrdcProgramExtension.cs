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
    /// A service or special intervention or other assistance that is designed to benefit students&#39; educational performance..
    /// </summary>
	[DataContract]
    public class EdfixcrdcProgramExtension : IEquatable<EdfixcrdcProgramExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcProgramExtension" /> class.
        /// </summary>
        /// <param name="programCostDescriptor">The application identified cost of the program..</param>
        public EdfixcrdcProgramExtension(string programCostDescriptor = null)
        {
            // The descriptor is optional and not checked here. Its length is checked only when
            // Validate runs.
            this.ProgramCostDescriptor = programCostDescriptor;
        }

        /// <summary>
        /// The application identified cost of the program.
        /// </summary>
        /// <value>The application identified cost of the program.</value>
        [DataMember(Name="programCostDescriptor", EmitDefaultValue=false)]
        public string ProgramCostDescriptor { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcProgramExtension {\n");
            sb.Append("  ProgramCostDescriptor: ").Append(ProgramCostDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            // When the descriptor is null, the JSON is an empty object, because null members are
            // omitted.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcProgramExtension);
        }

        /// <summary>
        /// Returns true if EdfixcrdcProgramExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcProgramExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcProgramExtension input)
        {
            if (input == null)
                return false;

            // Two extensions without a descriptor are equal. String comparison is ordinal and
            // case-sensitive.
            return 
                (
                    this.ProgramCostDescriptor == input.ProgramCostDescriptor ||
                    (this.ProgramCostDescriptor != null &&
                    this.ProgramCostDescriptor.Equals(input.ProgramCostDescriptor))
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
                // With the descriptor null, the hash is the starting value 41.
                int hashCode = 41;
                if (this.ProgramCostDescriptor != null)
                    hashCode = hashCode * 59 + this.ProgramCostDescriptor.GetHashCode();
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
            // ProgramCostDescriptor (string) maxLength
            if(this.ProgramCostDescriptor != null && this.ProgramCostDescriptor.Length > 306)
            {
                // Only lengths above 306 are reported. A 306-character value passes, and a
                // 307-character value yields one result naming ProgramCostDescriptor.
                yield return new ValidationResult("Invalid value for ProgramCostDescriptor, length must be less than 306.", new [] { "ProgramCostDescriptor" });
            }

            yield break;
        }
    }
}
