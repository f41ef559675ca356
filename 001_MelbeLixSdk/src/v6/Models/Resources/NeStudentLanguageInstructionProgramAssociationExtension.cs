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
    /// NeStudentLanguageInstructionProgramAssociationExtension
    /// </summary>
    [DataContract]
        public class NeStudentLanguageInstructionProgramAssociationExtension : IEquatable<NeStudentLanguageInstructionProgramAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentLanguageInstructionProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="dismissedViaIEPReview">dismissedViaIEPReview.</param>
        /// <param name="redesignatedEnglishFluent">redesignatedEnglishFluent.</param>
        public NeStudentLanguageInstructionProgramAssociationExtension(bool? dismissedViaIEPReview = default(bool?), bool? redesignatedEnglishFluent = default(bool?))
        {
            // Both flags are optional. A null flag is left out of serialized output because its
            // member sets EmitDefaultValue to false.
            this.DismissedViaIEPReview = dismissedViaIEPReview;
            this.RedesignatedEnglishFluent = redesignatedEnglishFluent;
        }
        
        /// <summary>
        /// Gets or Sets DismissedViaIEPReview
        /// </summary>
        [DataMember(Name="dismissedViaIEPReview", EmitDefaultValue=false)]
        public bool? DismissedViaIEPReview { get; set; }

        /// <summary>
        /// Gets or Sets RedesignatedEnglishFluent
        /// </summary>
        [DataMember(Name="redesignatedEnglishFluent", EmitDefaultValue=false)]
        public bool? RedesignatedEnglishFluent { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append writes nothing for a null nullable, so an unset flag shows as
            // an empty value after its label.
            var sb = new StringBuilder();
            sb.Append("class NeStudentLanguageInstructionProgramAssociationExtension {\n");
            sb.Append("  DismissedViaIEPReview: ").Append(DismissedViaIEPReview).Append("\n");
            sb.Append("  RedesignatedEnglishFluent: ").Append(RedesignatedEnglishFluent).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Member names come from the DataMember attributes, and null members are omitted, so
            // an instance with both flags unset serializes to an empty JSON object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type becomes null through the "as" cast, so the
            // comparison returns false instead of throwing.
            return this.Equals(input as NeStudentLanguageInstructionProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentLanguageInstructionProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentLanguageInstructionProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentLanguageInstructionProgramAssociationExtension input)
        {
            // A null argument is never equal. This makes a.Equals(null) false even when every
            // field of a is unset.
            if (input == null)
                return false;

            // The == test covers both-null and equal values. The Equals fallback matters only when
            // one side is null, and in that case it returns false.
            return 
                (
                    this.DismissedViaIEPReview == input.DismissedViaIEPReview ||
                    (this.DismissedViaIEPReview != null &&
                    this.DismissedViaIEPReview.Equals(input.DismissedViaIEPReview))
                ) && 
                (
                    this.RedesignatedEnglishFluent == input.RedesignatedEnglishFluent ||
                    (this.RedesignatedEnglishFluent != null &&
                    this.RedesignatedEnglishFluent.Equals(input.RedesignatedEnglishFluent))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The seed and multiplier keep field order significant, so swapping two fields with
            // different values usually changes the hash.
            unchecked // Overflow is fine, just wrap
            {
                // When both fields are null, the hash is 41. With only DismissedViaIEPReview set
                // to true, the hash is 41 * 59 + 1 = 2420.
                var hashCode = 41;
                // A null field is skipped rather than hashed. An unset flag therefore adds
                // nothing, and equal instances still hash alike.
                if (this.DismissedViaIEPReview != null)
                    hashCode = hashCode * 59 + this.DismissedViaIEPReview.GetHashCode();
                if (this.RedesignatedEnglishFluent != null)
                    hashCode = hashCode * 59 + this.RedesignatedEnglishFluent.GetHashCode();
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
            // Neither boolean has a constraint, so validation always succeeds.
            yield break;
        }
    }
}
