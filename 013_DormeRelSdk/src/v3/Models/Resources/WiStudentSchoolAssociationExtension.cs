/*
 * Holds a student's school association extension data as a serializable model: attendance day
 * counts, part-time instructional minutes, two yes/no flags, references to an expected transfer
 * agency and school, and lists of enrollment types and receiving services, all optional. The
 * constructor or the setters fill these in. ToJson writes them as indented JSON under the
 * DataMember names, Equals compares them member by member, and GetHashCode folds the non-null ones
 * into one int. Validate is part of the IValidatableObject contract but reports nothing for this
 * type, and no member depends on a prior call.
 */
namespace DormeRel.Sdk.v3.Models.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// DataContract makes Json.NET serialize only the DataMember properties under their camelCase
    /// names. EmitDefaultValue=false drops any null member, but a flag set to false is still
    /// written, since only null is the default of bool?.
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationExtension : IEquatable<WiStudentSchoolAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSchoolAssociationExtension" /> class.
        /// </summary>
        /// <param name="actualDaysAttendance">actualDaysAttendance.</param>
        /// <param name="completedSchoolTerm">completedSchoolTerm.</param>
        /// <param name="partTimeInstructionalMinutes">partTimeInstructionalMinutes.</param>
        /// <param name="possibleDaysAttendance">possibleDaysAttendance.</param>
        /// <param name="privateSchoolChoiceProgramParticipant">privateSchoolChoiceProgramParticipant.</param>
        /// <param name="expectedTransferLocalEducationAgencyReference">expectedTransferLocalEducationAgencyReference.</param>
        /// <param name="expectedTransferSchoolReference">expectedTransferSchoolReference.</param>
        /// <param name="enrollmentTypes">enrollmentTypes.</param>
        /// <param name="receivingServices">receivingServices.</param>
        public WiStudentSchoolAssociationExtension(double? actualDaysAttendance = default(double?), bool? completedSchoolTerm = default(bool?), int? partTimeInstructionalMinutes = default(int?), double? possibleDaysAttendance = default(double?), bool? privateSchoolChoiceProgramParticipant = default(bool?), RalvoBexLocalEducationAgencyReference expectedTransferLocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference), RalvoBexSchoolReference expectedTransferSchoolReference = default(RalvoBexSchoolReference), List<WiStudentSchoolAssociationEnrollmentType> enrollmentTypes = default(List<WiStudentSchoolAssociationEnrollmentType>), List<WiStudentSchoolAssociationReceivingService> receivingServices = default(List<WiStudentSchoolAssociationReceivingService>))
        {
            // All nine arguments default to null and are stored unchecked, so any subset may be
            // passed by name. For example, actualDaysAttendance: 170 with possibleDaysAttendance:
            // 180 leaves the other seven null.
            this.ActualDaysAttendance = actualDaysAttendance;
            this.CompletedSchoolTerm = completedSchoolTerm;
            this.PartTimeInstructionalMinutes = partTimeInstructionalMinutes;
            this.PossibleDaysAttendance = possibleDaysAttendance;
            this.PrivateSchoolChoiceProgramParticipant = privateSchoolChoiceProgramParticipant;
            this.ExpectedTransferLocalEducationAgencyReference = expectedTransferLocalEducationAgencyReference;
            this.ExpectedTransferSchoolReference = expectedTransferSchoolReference;
            // The two lists are stored by reference, not copied, so the caller and this object
            // share them.
            this.EnrollmentTypes = enrollmentTypes;
            this.ReceivingServices = receivingServices;
        }
        
        /// <summary>
        /// Gets or Sets ActualDaysAttendance
        /// </summary>
        [DataMember(Name="actualDaysAttendance", EmitDefaultValue=false)]
        public double? ActualDaysAttendance { get; set; }

        /// <summary>
        /// Gets or Sets CompletedSchoolTerm
        /// </summary>
        [DataMember(Name="completedSchoolTerm", EmitDefaultValue=false)]
        public bool? CompletedSchoolTerm { get; set; }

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
        /// Gets or Sets PrivateSchoolChoiceProgramParticipant
        /// </summary>
        [DataMember(Name="privateSchoolChoiceProgramParticipant", EmitDefaultValue=false)]
        public bool? PrivateSchoolChoiceProgramParticipant { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedTransferLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="expectedTransferLocalEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference ExpectedTransferLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedTransferSchoolReference
        /// </summary>
        [DataMember(Name="expectedTransferSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ExpectedTransferSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets EnrollmentTypes
        /// </summary>
        [DataMember(Name="enrollmentTypes", EmitDefaultValue=false)]
        public List<WiStudentSchoolAssociationEnrollmentType> EnrollmentTypes { get; set; }

        /// <summary>
        /// Gets or Sets ReceivingServices
        /// </summary>
        [DataMember(Name="receivingServices", EmitDefaultValue=false)]
        public List<WiStudentSchoolAssociationReceivingService> ReceivingServices { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each member goes on its own labelled line, and a null leaves the label with nothing
            // after it. Nullable numbers and flags print through their ToString (True/False for
            // flags), and the two lists print as their type names, not their items.
            var sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationExtension {\n");
            sb.Append("  ActualDaysAttendance: ").Append(ActualDaysAttendance).Append("\n");
            sb.Append("  CompletedSchoolTerm: ").Append(CompletedSchoolTerm).Append("\n");
            sb.Append("  PartTimeInstructionalMinutes: ").Append(PartTimeInstructionalMinutes).Append("\n");
            sb.Append("  PossibleDaysAttendance: ").Append(PossibleDaysAttendance).Append("\n");
            sb.Append("  PrivateSchoolChoiceProgramParticipant: ").Append(PrivateSchoolChoiceProgramParticipant).Append("\n");
            // The reference members print whatever their own ToString returns.
            sb.Append("  ExpectedTransferLocalEducationAgencyReference: ").Append(ExpectedTransferLocalEducationAgencyReference).Append("\n");
            sb.Append("  ExpectedTransferSchoolReference: ").Append(ExpectedTransferSchoolReference).Append("\n");
            sb.Append("  EnrollmentTypes: ").Append(EnrollmentTypes).Append("\n");
            sb.Append("  ReceivingServices: ").Append(ReceivingServices).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The JSON keys follow the DataMember names rather than the C# property names, and
            // null members are left out.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or one of another type, becomes null through the as cast, and the
            // typed Equals then returns false.
            return this.Equals(input as WiStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationExtension input)
        {
            // A null input is never equal, even to an instance whose members are all null.
            if (input == null)
                return false;

            // The result is true only when all nine member checks pass, and evaluation stops at
            // the first mismatch. For nullable numbers and flags, == covers both-null and equal
            // values. The Equals branch adds the case where both sides hold double.NaN, which ==
            // treats as unequal but Equals treats as equal. The two references fall back to their
            // own Equals, and the two lists use SequenceEqual, which pairs items in order and
            // calls each item's Equals.
            return 
                (
                    this.ActualDaysAttendance == input.ActualDaysAttendance ||
                    (this.ActualDaysAttendance != null &&
                    this.ActualDaysAttendance.Equals(input.ActualDaysAttendance))
                ) && 
                (
                    this.CompletedSchoolTerm == input.CompletedSchoolTerm ||
                    (this.CompletedSchoolTerm != null &&
                    this.CompletedSchoolTerm.Equals(input.CompletedSchoolTerm))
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
                    this.PrivateSchoolChoiceProgramParticipant == input.PrivateSchoolChoiceProgramParticipant ||
                    (this.PrivateSchoolChoiceProgramParticipant != null &&
                    this.PrivateSchoolChoiceProgramParticipant.Equals(input.PrivateSchoolChoiceProgramParticipant))
                ) && 
                (
                    this.ExpectedTransferLocalEducationAgencyReference == input.ExpectedTransferLocalEducationAgencyReference ||
                    (this.ExpectedTransferLocalEducationAgencyReference != null &&
                    this.ExpectedTransferLocalEducationAgencyReference.Equals(input.ExpectedTransferLocalEducationAgencyReference))
                ) && 
                (
                    this.ExpectedTransferSchoolReference == input.ExpectedTransferSchoolReference ||
                    (this.ExpectedTransferSchoolReference != null &&
                    this.ExpectedTransferSchoolReference.Equals(input.ExpectedTransferSchoolReference))
                ) && 
                (
                    this.EnrollmentTypes == input.EnrollmentTypes ||
                    this.EnrollmentTypes != null &&
                    this.EnrollmentTypes.SequenceEqual(input.EnrollmentTypes)
                ) && 
                (
                    this.ReceivingServices == input.ReceivingServices ||
                    this.ReceivingServices != null &&
                    this.ReceivingServices.SequenceEqual(input.ReceivingServices)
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
                // The seed is 41, and each non-null member, in declaration order, updates it to
                // hash * 59 + member hash, wrapping on overflow. With every member null the result
                // stays 41. With only PartTimeInstructionalMinutes set to 30 (an int hashes to
                // itself), it is 41 * 59 + 30 = 2449.
                int hashCode = 41;
                // Because null members are skipped rather than hashed as a fixed value, different
                // instances can share a hash. For example, only CompletedSchoolTerm true and only
                // PrivateSchoolChoiceProgramParticipant true both give 41 * 59 + 1 = 2420, though
                // Equals tells them apart.
                if (this.ActualDaysAttendance != null)
                    hashCode = hashCode * 59 + this.ActualDaysAttendance.GetHashCode();
                if (this.CompletedSchoolTerm != null)
                    hashCode = hashCode * 59 + this.CompletedSchoolTerm.GetHashCode();
                if (this.PartTimeInstructionalMinutes != null)
                    hashCode = hashCode * 59 + this.PartTimeInstructionalMinutes.GetHashCode();
                if (this.PossibleDaysAttendance != null)
                    hashCode = hashCode * 59 + this.PossibleDaysAttendance.GetHashCode();
                if (this.PrivateSchoolChoiceProgramParticipant != null)
                    hashCode = hashCode * 59 + this.PrivateSchoolChoiceProgramParticipant.GetHashCode();
                // The two reference members hash through their own GetHashCode.
                if (this.ExpectedTransferLocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.ExpectedTransferLocalEducationAgencyReference.GetHashCode();
                if (this.ExpectedTransferSchoolReference != null)
                    hashCode = hashCode * 59 + this.ExpectedTransferSchoolReference.GetHashCode();
                if (this.EnrollmentTypes != null)
                    hashCode = hashCode * 59 + this.EnrollmentTypes.GetHashCode();
                if (this.ReceivingServices != null)
                    hashCode = hashCode * 59 + this.ReceivingServices.GetHashCode();
                // Equal hashes do not mean Equals returns true; the hash only narrows which
                // instances need comparing.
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
            // No rule is checked for this type, so the result is always empty, and the items in
            // EnrollmentTypes and ReceivingServices are not validated from here.
            yield break;
        }
    }

}
