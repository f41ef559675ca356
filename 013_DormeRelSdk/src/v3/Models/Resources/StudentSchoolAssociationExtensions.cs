namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using ApiModels = DormeRel.Sdk.v3.Models;

    /// <summary>
    /// StudentSchoolAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentSchoolAssociationExtensions : IEquatable<StudentSchoolAssociationExtensions>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the StudentSchoolAssociationExtensions class.
        /// </summary>
        /// <param name="wi">wi.</param>
        public StudentSchoolAssociationExtensions(WiStudentSchoolAssociationExtension wi = default)
        {
            // The argument is stored as given, and null is allowed, so an instance can exist with
            // no Wi extension at all.
            Wi = wi;
        }

        /// <summary>
        /// Gets or Sets Wi
        /// </summary>
        [DataMember(Name="Wi", EmitDefaultValue=false)]
        public WiStudentSchoolAssociationExtension Wi { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class StudentSchoolAssociationExtensions {\n");
            // StringBuilder.Append(object) appends nothing for null, so a missing Wi prints as an
            // empty value after the label.
            sb.Append("  Wi: ").Append(Wi).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            return this.Equals(input as StudentSchoolAssociationExtensions);
        }

        /// <summary>
        /// Returns true if StudentSchoolAssociationExtensions instances are equal
        /// </summary>
        /// <param name="input">Instance of StudentSchoolAssociationExtensions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(StudentSchoolAssociationExtensions input)
        {
            if (input == null)
                return false;

            // The reference test comes first, so two null Wi values count as equal and Wi.Equals
            // is only reached when this.Wi is non-null.
            return 
                (
                    this.Wi == input.Wi ||
                    (this.Wi != null &&
                    this.Wi.Equals(input.Wi))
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
                // With Wi null the hash stays 41. Otherwise it is 2419 + Wi's hash, wrapping on
                // overflow inside unchecked.
                int hashCode = 41;
                if (this.Wi != null)
                    hashCode = hashCode * 59 + this.Wi.GetHashCode();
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
            // This type has no length limits of its own, so validation never yields a result here.
            yield break;
        }
    }
}
