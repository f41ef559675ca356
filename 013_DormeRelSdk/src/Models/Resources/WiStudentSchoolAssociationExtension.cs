/*
 * Holds optional attendance figures, part-time minutes and two lists of nested residency and
 * service records, serialized under the camel-case names in its DataMember attributes, with null
 * members left out of the JSON output. The constructor accepts any values. The only range checks
 * are in Validate, which reports results only when it is enumerated. Equality compares the three
 * numbers by value and the two lists item by item through the nested types' own Equals.
 * GetHashCode folds the non-null members in declaration order.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace DormeRel.Sdk.Models.Resources
{ 
    /// <summary>
    /// WiStudentSchoolAssociationExtension
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationExtension :  IEquatable<WiStudentSchoolAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationExtension" /> class.
        /// </summary>
        /// <param name="actualDaysAttendance">actualDaysAttendance.</param>
        /// <param name="partTimeInstructionalMinutes">partTimeInstructionalMinutes.</param>
        /// <param name="possibleDaysAttendance">possibleDaysAttendance.</param>
        /// <param name="receivingServices">receivingServices.</param>
        /// <param name="residencyPeriods">residencyPeriods.</param>
        public WiStudentSchoolAssociationExtension(double? actualDaysAttendance = default(double?), int? partTimeInstructionalMinutes = default(int?), double? possibleDaysAttendance = default(double?), List<WiStudentSchoolAssociationReceivingService> receivingServices = default(List<WiStudentSchoolAssociationReceivingService>), List<WiStudentSchoolAssociationResidencyPeriod> residencyPeriods = default(List<WiStudentSchoolAssociationResidencyPeriod>))
        {
            // Every argument is optional, so calling with no arguments gives an all-null object.
            // The lists are stored as the caller's own instances, so later changes to those lists
            // show through this object.
            this.ActualDaysAttendance = actualDaysAttendance;
            this.PartTimeInstructionalMinutes = partTimeInstructionalMinutes;
            this.PossibleDaysAttendance = possibleDaysAttendance;
            this.ReceivingServices = receivingServices;
            this.ResidencyPeriods = residencyPeriods;
        }
        
        /// <summary>
        /// Gets or Sets ActualDaysAttendance
        /// </summary>
        [DataMember(Name="actualDaysAttendance", EmitDefaultValue=false)]
        public double? ActualDaysAttendance { get; set; }
        /// <summary>
        /// Gets or Sets PartTimeInstructionalMinutes
        /// </summary>
        [DataMember(Name="partTimeInstructionalMinutes", EmitDefaultValue=false)]
        public int? PartTimeInstructionalMinutes { get; set; }
        /// <summary>
        /// Gets or Sets PossibleDaysAttendance
        /// </summary>
        [DataMember(Name="possibleDaysAttendance", EmitDefaultValue=false)]
        public double? PossibleDaysAttendance { get; set; }
        /// <summary>
        /// Gets or Sets ReceivingServices
        /// </summary>
        [DataMember(Name="receivingServices", EmitDefaultValue=false)]
        public List<WiStudentSchoolAssociationReceivingService> ReceivingServices { get; set; }
        /// <summary>
        /// Gets or Sets ResidencyPeriods
        /// </summary>
        [DataMember(Name="residencyPeriods", EmitDefaultValue=false)]
        public List<WiStudentSchoolAssociationResidencyPeriod> ResidencyPeriods { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Append(object) on a list writes the list type's name, not its items. Null members
            // append nothing, which leaves an empty value after the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationExtension {\n");
            sb.Append("  ActualDaysAttendance: ").Append(ActualDaysAttendance).Append("\n");
            sb.Append("  PartTimeInstructionalMinutes: ").Append(PartTimeInstructionalMinutes).Append("\n");
            sb.Append("  PossibleDaysAttendance: ").Append(PossibleDaysAttendance).Append("\n");
            sb.Append("  ReceivingServices: ").Append(ReceivingServices).Append("\n");
            sb.Append("  ResidencyPeriods: ").Append(ResidencyPeriods).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses the same DataMember names, so the output has keys such as
            // "actualDaysAttendance", and nested list items become JSON objects.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The `as` cast yields null for a null argument or any other type, and the typed
            // overload then returns false.
            return this.Equals(input as WiStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationExtension input)
        {
            // A null argument is never equal, even when every field of this object is null.
            if (input == null)
                return false;

            // For the nullable numbers, == is already true when both sides are null or hold the
            // same value. For the lists, the same instance or two nulls match, and otherwise both
            // lists must be non-null with the same count and order. For example, [a, b] does not
            // equal [b, a], and a null list does not equal an empty one.
            return 
                (
                    this.ActualDaysAttendance == input.ActualDaysAttendance ||
                    (this.ActualDaysAttendance != null &&
                    this.ActualDaysAttendance.Equals(input.ActualDaysAttendance))
                ) && 
                (
                    this.PartTimeInstructionalMinutes == input.PartTimeInstructionalMinutes ||
                    (this.PartTimeInstructionalMinutes != null &&
                    this.PartTimeInstructionalMinutes.Equals(input.PartTimeInstructionalMinutes))
                ) && 
                (
                    this.PossibleDaysAttendance == input.PossibleDaysAttendance ||
                    (this.PossibleDaysAttendance != null &&
                    this.PossibleDaysAttendance.Equals(input.PossibleDaysAttendance))
                ) && 
                (
                    this.ReceivingServices == input.ReceivingServices ||
                    this.ReceivingServices != null &&
                    input.ReceivingServices != null &&
                    this.ReceivingServices.SequenceEqual(input.ReceivingServices)
                ) && 
                (
                    this.ResidencyPeriods == input.ResidencyPeriods ||
                    this.ResidencyPeriods != null &&
                    input.ResidencyPeriods != null &&
                    this.ResidencyPeriods.SequenceEqual(input.ResidencyPeriods)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Starts at 41, then for each non-null member multiplies by 59 and adds that member's
            // hash. Unchecked arithmetic lets large products wrap instead of throwing. For
            // example, with only PartTimeInstructionalMinutes = 5 set, the result is 41 * 59 + 5 =
            // 2424, and an all-null object hashes to 41.
            unchecked // Overflow is fine, just wrap
            {
                int hashCode = 41;
                if (this.ActualDaysAttendance != null)
                    hashCode = hashCode * 59 + this.ActualDaysAttendance.GetHashCode();
                if (this.PartTimeInstructionalMinutes != null)
                    hashCode = hashCode * 59 + this.PartTimeInstructionalMinutes.GetHashCode();
                if (this.PossibleDaysAttendance != null)
                    hashCode = hashCode * 59 + this.PossibleDaysAttendance.GetHashCode();
                if (this.ReceivingServices != null)
                    hashCode = hashCode * 59 + this.ReceivingServices.GetHashCode();
                if (this.ResidencyPeriods != null)
                    hashCode = hashCode * 59 + this.ResidencyPeriods.GetHashCode();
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
          // Lifted comparisons on double? are false when the value is null, so an unset value
          // passes. Both bounds are inclusive: 999.9 passes and 1000 fails. NaN passes both
          // checks, because every comparison with NaN is false.
          if (this.ActualDaysAttendance > (double)999.9)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActualDaysAttendance, must be a value less than or equal to 999.9.", new [] { "ActualDaysAttendance" });
          }

          if (this.ActualDaysAttendance < (double)-999.9)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ActualDaysAttendance, must be a value greater than or equal to -999.9.", new [] { "ActualDaysAttendance" });
          }


          // Uses the same inclusive ±999.9 range as ActualDaysAttendance. Nothing compares the
          // actual and possible values with each other.
          if (this.PossibleDaysAttendance > (double)999.9)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PossibleDaysAttendance, must be a value less than or equal to 999.9.", new [] { "PossibleDaysAttendance" });
          }

          if (this.PossibleDaysAttendance < (double)-999.9)
          {
            yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PossibleDaysAttendance, must be a value greater than or equal to -999.9.", new [] { "PossibleDaysAttendance" });
          }

            // A fully valid object yields an empty sequence. PartTimeInstructionalMinutes and the
            // list items are not checked here, and the nested items' own Validate is not called.
            yield break;
        }
    }
}
