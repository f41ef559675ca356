using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the DisciplineAction ODS/API extension resource.  The Valvitec Education Entension for DisciplineAction persists data elements that are not associated to disciplines outside of incidents such as those addition timely for Missouri Safe Schools Act or Gun Free Schools Act.
    /// </summary>
    [DataContract]
    public class NeDisciplineActionExtension :  IEquatable<NeDisciplineActionExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeDisciplineActionExtension" /> class.
        /// </summary>
        /// <param name="UnilateralRemovalDescriptor">A value represent if the student was removed unilaterally for serious bodily injury, drugs or weapons..</param>
        /// <param name="GfsaExpulsionModifiedToLessThanOneYear">Indicator of when a weapons violation has resulted in a modified length of expulsion under the Gun Free Schools Act..</param>
        public NeDisciplineActionExtension(string UnilateralRemovalDescriptor = default(string), bool? GfsaExpulsionModifiedToLessThanOneYear = default(bool?))
        {
            // Both values are stored as given. Null is allowed for either one and means the value
            // was not supplied.
            this.UnilateralRemovalDescriptor = UnilateralRemovalDescriptor;
            // Null, true and false are three separate states here. Null is left out of the JSON,
            // but false is still written.
            this.GfsaExpulsionModifiedToLessThanOneYear = GfsaExpulsionModifiedToLessThanOneYear;
        }
        


        /// <summary>
        /// A value represent if the student was removed unilaterally for serious bodily injury, drugs or weapons.
        /// </summary>
        /// <value>A value represent if the student was removed unilaterally for serious bodily injury, drugs or weapons.</value>
        [DataMember(Name="unilateralRemovalDescriptor", EmitDefaultValue = false)]
        public string UnilateralRemovalDescriptor { get; set; }

        /// <summary>
        /// Indicator of when a weapons violation has resulted in a modified length of expulsion under the Gun Free Schools Act.
        /// </summary>
        /// <value>Indicator of when a weapons violation has resulted in a modified length of expulsion under the Gun Free Schools Act.</value>
        [DataMember(Name="gfsaExpulsionModifiedToLessThanOneYear", EmitDefaultValue = false)]
        public bool? GfsaExpulsionModifiedToLessThanOneYear { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property appends nothing, so an unset field prints as an empty value after
            // its label rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class NeDisciplineActionExtension {\n");
            sb.Append("  UnilateralRemovalDescriptor: ").Append(UnilateralRemovalDescriptor).Append("\n");
            // A set nullable bool prints as True or False.
            sb.Append("  GfsaExpulsionModifiedToLessThanOneYear: ").Append(GfsaExpulsionModifiedToLessThanOneYear).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // The DataMember names give the JSON keys. EmitDefaultValue = false drops null
            // members, so an empty instance serializes to an empty object.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null input or an object of another type fails the cast and reaches the typed
            // overload as null, which returns false.
            return this.Equals(input as NeDisciplineActionExtension);
        }

        /// <summary>
        /// Returns true if NeDisciplineActionExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeDisciplineActionExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeDisciplineActionExtension input)
        {
            // An instance is never equal to null.
            if (input == null)
                return false;

            // Each field matches when both sides are null or both hold equal values. The == test
            // covers the both-null case before Equals is called.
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
            // The multiply-and-add can exceed int range. Unchecked wraps the result instead of
            // throwing.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41 and each non-null field folds in as hash * 59 + fieldHash. Null
                // fields are skipped, so an all-null instance hashes to 41. With only the bool set
                // to true, the hash is 41 * 59 + 1 = 2420.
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
            // UnilateralRemovalDescriptor (string) maxLength
            if(this.UnilateralRemovalDescriptor != null && this.UnilateralRemovalDescriptor.Length > 306)
            {
                // A null descriptor skips this check. Only a length above 306 produces a result.
                yield return new ValidationResult("Invalid value for UnilateralRemovalDescriptor, length must be less than 306.", new [] { "UnilateralRemovalDescriptor" });
            }

            // With no failing check, the sequence is empty, which means the instance is valid.
            yield break;
        }
    }

}
