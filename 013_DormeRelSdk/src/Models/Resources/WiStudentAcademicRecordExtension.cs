using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStudentAcademicRecordExtension encompasses all the WI attributes that apply to StudentAcademicRecord for a student.
    /// </summary>
    [DataContract]
    public class WiStudentAcademicRecordExtension : IEquatable<WiStudentAcademicRecordExtension>, IValidatableObject
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentAcademicRecordExtension" /> class.
        /// </summary>
        /// <param name="graduationStatusOptOut">Whether or not a student has chosen to opt out of publicly reporting their graduation stats in exchange for opting out of consideration for state scholarship awards..</param>
        public WiStudentAcademicRecordExtension(bool? graduationStatusOptOut = default(bool?))
        {
                    // The flag has three states: true, false and unset. Unset is not sent, so it
                    // is not the same as false.
                    GraduationStatusOptOut = graduationStatusOptOut;
        }
        
        /// <summary>
        /// Whether or not a student has chosen to opt out of publicly reporting their graduation stats in exchange for opting out of consideration for state scholarship awards.
        /// </summary>
        /// <value>Whether or not a student has chosen to opt out of publicly reporting their graduation stats in exchange for opting out of consideration for state scholarship awards.</value>
        [DataMember(Name="graduationStatusOptOut", EmitDefaultValue=false)]
        public bool? GraduationStatusOptOut { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // An unset flag prints as an empty value after the label, not as False.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStudentAcademicRecordExtension {\n");
            sb.Append("  GraduationStatusOptOut: ").Append(GraduationStatusOptOut).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // An unset flag is left out of the JSON, while false is written out as false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A different type or null becomes null after the cast and compares unequal.
            return this.Equals(input as WiStudentAcademicRecordExtension);
        }

        /// <summary>
        /// Returns true if WiStudentAcademicRecordExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentAcademicRecordExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentAcademicRecordExtension input)
        {
            if (input == null)
                return false;

            // A null flag equals only another null flag, so false and unset are unequal.
            return 
                (
                    this.GraduationStatusOptOut == input.GraduationStatusOptOut ||
                    (this.GraduationStatusOptOut != null &&
                        this.GraduationStatusOptOut.Equals(input.GraduationStatusOptOut))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // An unset flag leaves the hash at the seed 41, while false adds the hash of false and
            // gives a different value.
            var hashCode = 41;
                if (this.GraduationStatusOptOut != null)
                    hashCode = hashCode * 59 + this.GraduationStatusOptOut.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This type has no rules, so validation always succeeds.
            yield break;
        }
    }

}
