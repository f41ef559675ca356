using System;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Models.Resources
{ 
    /// <summary>
    /// Optional extension block for a non-offender in an incident. Nothing is required. Only the
    /// cost descriptor's length is validated.
    /// </summary>
    [DataContract]
    public class MnStudentDisciplineIncidentNonOffenderAssociationExtension : IEquatable<MnStudentDisciplineIncidentNonOffenderAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentDisciplineIncidentNonOffenderAssociationExtension" /> class.
        /// </summary>
        /// <param name="costToVictimDescriptor">Cost to the victim if the victim was a student in the school&#39;s testing program.</param>
        /// <param name="didInjuryOccur">Indicates whether an injury occurred as a result of the incident..</param>
        /// <param name="didSeriousBodilyInjuryOccur">Indicates if serious bodily injury occurred. &#x60;true&#x60; if serious bodily injury as defined in 18 U.S.C. 1365 occurred, &#x60;false&#x60; if serious bodily injury did not occur.</param>
        public MnStudentDisciplineIncidentNonOffenderAssociationExtension(string costToVictimDescriptor = null, bool? didInjuryOccur = null, bool? didSeriousBodilyInjuryOccur = null)
        {
            // Values are stored as given, and nothing is checked here.
            this.CostToVictimDescriptor = costToVictimDescriptor;
            this.DidInjuryOccur = didInjuryOccur;
            // Nothing ties this flag to DidInjuryOccur. A serious injury can be true while
            // DidInjuryOccur is false or null.
            this.DidSeriousBodilyInjuryOccur = didSeriousBodilyInjuryOccur;
        }
        /// <summary>
        /// Cost to the victim if the victim was a student in the school&#39;s testing program
        /// </summary>
        /// <value>Cost to the victim if the victim was a student in the school&#39;s testing program</value>
        [DataMember(Name="costToVictimDescriptor", EmitDefaultValue=false)]
        public string CostToVictimDescriptor { get; set; }

        /// <summary>
        /// Indicates whether an injury occurred as a result of the incident.
        /// </summary>
        /// <value>Indicates whether an injury occurred as a result of the incident.</value>
        [DataMember(Name="didInjuryOccur", EmitDefaultValue=false)]
        public bool? DidInjuryOccur { get; set; }

        /// <summary>
        /// Indicates if serious bodily injury occurred. &#x60;true&#x60; if serious bodily injury as defined in 18 U.S.C. 1365 occurred, &#x60;false&#x60; if serious bodily injury did not occur
        /// </summary>
        /// <value>Indicates if serious bodily injury occurred. &#x60;true&#x60; if serious bodily injury as defined in 18 U.S.C. 1365 occurred, &#x60;false&#x60; if serious bodily injury did not occur</value>
        [DataMember(Name="didSeriousBodilyInjuryOccur", EmitDefaultValue=false)]
        public bool? DidSeriousBodilyInjuryOccur { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing after its label.
            var sb = new StringBuilder();
            sb.Append("class MnStudentDisciplineIncidentNonOffenderAssociationExtension {\n");
            sb.Append("  CostToVictimDescriptor: ").Append(CostToVictimDescriptor).Append("\n");
            sb.Append("  DidInjuryOccur: ").Append(DidInjuryOccur).Append("\n");
            sb.Append("  DidSeriousBodilyInjuryOccur: ").Append(DidSeriousBodilyInjuryOccur).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted from the JSON. A flag set to false is still written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An object that is not this type casts to null, and the typed Equals returns false
            // for it.
            return this.Equals(input as MnStudentDisciplineIncidentNonOffenderAssociationExtension);
        }

        /// <summary>
        /// Returns true if MnStudentDisciplineIncidentNonOffenderAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of MnStudentDisciplineIncidentNonOffenderAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MnStudentDisciplineIncidentNonOffenderAssociationExtension input)
        {
            // A null input is never equal.
            if (input == null)
                return false;

            // Each member matches when both are null or both hold equal values. The descriptor
            // comparison is ordinal and case-sensitive.
            return 
                (
                    this.CostToVictimDescriptor == input.CostToVictimDescriptor ||
                    (this.CostToVictimDescriptor != null &&
                    this.CostToVictimDescriptor.Equals(input.CostToVictimDescriptor))
                ) && 
                (
                    this.DidInjuryOccur == input.DidInjuryOccur ||
                    (this.DidInjuryOccur != null &&
                    this.DidInjuryOccur.Equals(input.DidInjuryOccur))
                ) && 
                (
                    this.DidSeriousBodilyInjuryOccur == input.DidSeriousBodilyInjuryOccur ||
                    (this.DidSeriousBodilyInjuryOccur != null &&
                    this.DidSeriousBodilyInjuryOccur.Equals(input.DidSeriousBodilyInjuryOccur))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Seed 41 and multiplier 59. Null members are skipped. Wrapping past int.MaxValue is
            // intended.
            unchecked // Overflow is fine, just wrap
            {
                // With only DidInjuryOccur = true, the hash is 41 * 59 + 1 = 2420.
                var hashCode = 41;
                if (this.CostToVictimDescriptor != null)
                    hashCode = hashCode * 59 + this.CostToVictimDescriptor.GetHashCode();
                if (this.DidInjuryOccur != null)
                    hashCode = hashCode * 59 + this.DidInjuryOccur.GetHashCode();
                if (this.DidSeriousBodilyInjuryOccur != null)
                    hashCode = hashCode * 59 + this.DidSeriousBodilyInjuryOccur.GetHashCode();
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
            // CostToVictimDescriptor (string) maxLength
            if(this.CostToVictimDescriptor != null && this.CostToVictimDescriptor.Length > 306)
            {
                // A length over 306 fails, so a descriptor of exactly 306 characters passes. A
                // null descriptor is allowed.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CostToVictimDescriptor, length must be less than 306.", new [] { "CostToVictimDescriptor" });
            }

            // When the descriptor is within the limit, the sequence is empty.
            yield break;
        }
    }
}
