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
    /// The period of time when a child or student is physically restrained for the purpose of inhibiting or halting his or her ability to move freely.
    /// </summary>
	[DataContract]
    public class EdfixcrdcRestraintEventExtension : IEquatable<EdfixcrdcRestraintEventExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EdfixcrdcRestraintEventExtension" /> class.
        /// </summary>
        /// <param name="restraintCategories">restraintCategories.</param>
        public EdfixcrdcRestraintEventExtension(List<EdfixcrdcRestraintEventRestraintCategory> restraintCategories = null)
        {
            // The list is stored as given, not copied. Later changes through the caller's
            // reference show up in this object.
            this.RestraintCategories = restraintCategories;
        }

        /// <summary>
        /// Gets or Sets RestraintCategories
        /// </summary>
        [DataMember(Name="restraintCategories", EmitDefaultValue=false)]
        public List<EdfixcrdcRestraintEventRestraintCategory> RestraintCategories { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class EdfixcrdcRestraintEventExtension {\n");
            // StringBuilder appends the list's own ToString, not its elements.
            sb.Append("  RestraintCategories: ").Append(RestraintCategories).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
		public virtual string ToJson()
        {
            // A null list is omitted from the JSON. An empty list is written as an empty array.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }
    
        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as EdfixcrdcRestraintEventExtension);
        }

        /// <summary>
        /// Returns true if EdfixcrdcRestraintEventExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of EdfixcrdcRestraintEventExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(EdfixcrdcRestraintEventExtension input)
        {
            if (input == null)
                return false;

            // Lists compare element by element, in order, using each category's Equals. The same
            // categories in a different order are unequal, and two empty lists are equal.
            return 
                (
                    this.RestraintCategories == input.RestraintCategories ||
                    this.RestraintCategories != null &&
                    input.RestraintCategories != null &&
                    this.RestraintCategories.SequenceEqual(input.RestraintCategories)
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
                if (this.RestraintCategories != null)
                    hashCode = hashCode * 59 + this.RestraintCategories.GetHashCode();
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
            // The category elements are not validated from here. Validate always yields no
            // results.
            yield break;
        }
    }
}
