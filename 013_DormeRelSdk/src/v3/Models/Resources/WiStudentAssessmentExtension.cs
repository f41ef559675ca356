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
    /// WiStudentAssessmentExtension
    /// </summary>
    [DataContract]
    public partial class WiStudentAssessmentExtension : IEquatable<WiStudentAssessmentExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the WiStudentAssessmentExtension class.
        /// </summary>
        /// <param name="testingEducationOrganizationReference">testingEducationOrganizationReference.</param>
        public WiStudentAssessmentExtension(RalvoBexEducationOrganizationReference testingEducationOrganizationReference = default)
        {
            // The reference is optional and stored as given, not copied.
            TestingEducationOrganizationReference = testingEducationOrganizationReference;
        }

        /// <summary>
        /// Gets or Sets TestingEducationOrganizationReference
        /// </summary>
        [DataMember(Name="testingEducationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference TestingEducationOrganizationReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class WiStudentAssessmentExtension {\n");
            // Append(object) calls the reference's own ToString, so its nested text appears here
            // as is.
            sb.Append("  TestingEducationOrganizationReference: ").Append(TestingEducationOrganizationReference).Append("\n");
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
            return this.Equals(input as WiStudentAssessmentExtension);
        }

        /// <summary>
        /// Returns true if WiStudentAssessmentExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentAssessmentExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentAssessmentExtension input)
        {
            if (input == null)
                return false;

            // Equality defers to the reference type's own Equals, and two null references count as
            // equal.
            return 
                (
                    this.TestingEducationOrganizationReference == input.TestingEducationOrganizationReference ||
                    (this.TestingEducationOrganizationReference != null &&
                    this.TestingEducationOrganizationReference.Equals(input.TestingEducationOrganizationReference))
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
                // The hash is 41 when the reference is null, otherwise 2419 + the reference's
                // hash.
                int hashCode = 41;
                if (this.TestingEducationOrganizationReference != null)
                    hashCode = hashCode * 59 + this.TestingEducationOrganizationReference.GetHashCode();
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
            // The nested reference is not validated from here, so validation never yields a
            // result.
            yield break;
        }
    }
}
