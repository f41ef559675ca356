using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
namespace DormeRel.Sdk.v6.Models.Resources {
    /// <summary>
    /// WiStudentSchoolAssociationExtension
    /// </summary>
    [DataContract]
    public class WiStudentSchoolAssociationExtension : IEquatable<WiStudentSchoolAssociationExtension>, IValidatableObject {
        /// <summary>
        /// Json.NET deserializes through this constructor, which skips the enrollment type null
        /// check. It is protected so callers must use the public constructor.
        /// </summary>
        [JsonConstructorAttribute]
        protected WiStudentSchoolAssociationExtension() {
        }
        /// <summary>
        /// Only the enrollment type is required. Every other argument defaults to null and is
        /// stored without any checks.
        /// </summary>
        public WiStudentSchoolAssociationExtension(string enrollmentTypeDescriptor = null, Nullable<double> actualDaysAttendance = default, Nullable<int> partTimeInstructionalMinutes = default, Nullable<double> possibleDaysAttendance = default, Nullable<bool> privateSchoolChoiceProgramParticipant = default, RalvoBexLocalEducationAgencyReference expectedTransferLocalEducationAgencyReference = null, RalvoBexSchoolReference expectedTransferSchoolReference = null, List<WiStudentSchoolAssociationReceivingService> receivingServices = null, List<WiStudentSchoolAssociationResidencyPeriod> residencyPeriods = null) {

            // Null fails here, but an empty string is accepted. The public setter can still set
            // the field back to null later.
            if (enrollmentTypeDescriptor == null) {
                throw new System.IO.InvalidDataException("enrollmentTypeDescriptor is a required property for WiStudentSchoolAssociationExtension and cannot be null");
            }

            this.EnrollmentTypeDescriptor = enrollmentTypeDescriptor;
            // Attendance counts are doubles, so fractional days such as 172.5 are allowed. No
            // range is enforced, and actual days are never compared with possible days.
            this.ActualDaysAttendance = actualDaysAttendance;
            // Minutes are stored as given. Negative or zero values are not rejected here.
            this.PartTimeInstructionalMinutes = partTimeInstructionalMinutes;
            this.PossibleDaysAttendance = possibleDaysAttendance;
            this.PrivateSchoolChoiceProgramParticipant = privateSchoolChoiceProgramParticipant;
            this.ExpectedTransferLocalEducationAgencyReference = expectedTransferLocalEducationAgencyReference;
            this.ExpectedTransferSchoolReference = expectedTransferSchoolReference;
            // Both lists are stored by reference, not copied, so changes the caller makes
            // afterwards appear in this instance.
            this.ReceivingServices = receivingServices;
            this.ResidencyPeriods = residencyPeriods;
        }

        /// <summary>
        /// Gets or Sets EnrollmentTypeDescriptor
        /// </summary>
        [DataMember(Name = "enrollmentTypeDescriptor", EmitDefaultValue = false)]
        public string EnrollmentTypeDescriptor { get; set; }

        /// <summary>
        /// The total number of days that a student attended over the whole school year.  Data Element Number 369
        /// </summary>
        /// <value>The total number of days that a student attended over the whole school year.  Data Element Number 369</value>
        [DataMember(Name = "actualDaysAttendance", EmitDefaultValue = false)]
        public Nullable<double> ActualDaysAttendance { get; set; }

        /// <summary>
        /// The number of minutes that a part-time student spends in instruction, such as face-to-face interaction between teacher/school/district and students or virtual and online interaction between teacher/school/district and students.  Data Element Number 383
        /// </summary>
        /// <value>The number of minutes that a part-time student spends in instruction, such as face-to-face interaction between teacher/school/district and students or virtual and online interaction between teacher/school/district and students.  Data Element Number 383</value>
        [DataMember(Name = "partTimeInstructionalMinutes", EmitDefaultValue = false)]
        public Nullable<int> PartTimeInstructionalMinutes { get; set; }

        /// <summary>
        /// A potential count of full days that a student could attend over a school year.  Data Element Number 370
        /// </summary>
        /// <value>A potential count of full days that a student could attend over a school year.  Data Element Number 370</value>
        [DataMember(Name = "possibleDaysAttendance", EmitDefaultValue = false)]
        public Nullable<double> PossibleDaysAttendance { get; set; }

        /// <summary>
        /// An indicator that a student is enrolled in a private school choice program.  Data Element Number 215 - Aggregate and Person Level
        /// </summary>
        /// <value>An indicator that a student is enrolled in a private school choice program.  Data Element Number 215 - Aggregate and Person Level</value>
        [DataMember(Name = "privateSchoolChoiceProgramParticipant", EmitDefaultValue = false)]
        public Nullable<bool> PrivateSchoolChoiceProgramParticipant { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedTransferLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name = "expectedTransferLocalEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference ExpectedTransferLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedTransferSchoolReference
        /// </summary>
        [DataMember(Name = "expectedTransferSchoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference ExpectedTransferSchoolReference { get; set; }

        /// <summary>
        /// The instructional and non-instructional services a student receives that may be considered for day and/or minute counts.
        /// </summary>
        /// <value>The instructional and non-instructional services a student receives that may be considered for day and/or minute counts.</value>
        [DataMember(Name = "receivingServices", EmitDefaultValue = false)]
        public List<WiStudentSchoolAssociationReceivingService> ReceivingServices { get; set; }

        /// <summary>
        /// The complete list of residency periods and the student&#x27;s residency status in relation to the resident local education agency.
        /// </summary>
        /// <value>The complete list of residency periods and the student&#x27;s residency status in relation to the resident local education agency.</value>
        [DataMember(Name = "residencyPeriods", EmitDefaultValue = false)]
        public List<WiStudentSchoolAssociationResidencyPeriod> ResidencyPeriods { get; set; }




        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append("class WiStudentSchoolAssociationExtension {\n");
            sb.Append("  EnrollmentTypeDescriptor: ").Append(EnrollmentTypeDescriptor).Append("\n");
            // Numbers are formatted with the current culture, so the decimal separator in this
            // text can vary between machines.
            sb.Append("  ActualDaysAttendance: ").Append(ActualDaysAttendance).Append("\n");
            sb.Append("  PartTimeInstructionalMinutes: ").Append(PartTimeInstructionalMinutes).Append("\n");
            sb.Append("  PossibleDaysAttendance: ").Append(PossibleDaysAttendance).Append("\n");
            sb.Append("  PrivateSchoolChoiceProgramParticipant: ").Append(PrivateSchoolChoiceProgramParticipant).Append("\n");
            sb.Append("  ExpectedTransferLocalEducationAgencyReference: ").Append(ExpectedTransferLocalEducationAgencyReference).Append("\n");
            sb.Append("  ExpectedTransferSchoolReference: ").Append(ExpectedTransferSchoolReference).Append("\n");
            // A List appends its type name rather than its items, so this text does not show the
            // individual services or periods.
            sb.Append("  ReceivingServices: ").Append(ReceivingServices).Append("\n");
            sb.Append("  ResidencyPeriods: ").Append(ResidencyPeriods).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            // With EmitDefaultValue false, every null field, including empty references and null
            // lists, is left out of the JSON. Zero and false values are still written.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input) {
            return this.Equals(input as WiStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStudentSchoolAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStudentSchoolAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStudentSchoolAssociationExtension input) {
            if (input == null)
                return false;

            // All nine fields must match. Doubles compare exactly, so 0.1 + 0.2 does not equal
            // 0.3. Strings compare ordinally with case. The two lists compare item by item in
            // order, and a null list never equals an empty one.
            return
                (
                    this.EnrollmentTypeDescriptor == input.EnrollmentTypeDescriptor ||
                    (this.EnrollmentTypeDescriptor != null &&
                     this.EnrollmentTypeDescriptor.Equals(input.EnrollmentTypeDescriptor))
                ) &&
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
        public override int GetHashCode() {
            unchecked // Overflow is fine, just wrap
                    {
                // Fields are mixed in declaration order starting from 41, and any null field is
                // skipped. With only the enrollment type set, the result is 41 * 59 + h.
                int hashCode = 41;
                if (this.EnrollmentTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.EnrollmentTypeDescriptor.GetHashCode();
                if (this.ActualDaysAttendance != null)
                    hashCode = hashCode * 59 + this.ActualDaysAttendance.GetHashCode();
                if (this.PartTimeInstructionalMinutes != null)
                    hashCode = hashCode * 59 + this.PartTimeInstructionalMinutes.GetHashCode();
                if (this.PossibleDaysAttendance != null)
                    hashCode = hashCode * 59 + this.PossibleDaysAttendance.GetHashCode();
                if (this.PrivateSchoolChoiceProgramParticipant != null)
                    hashCode = hashCode * 59 + this.PrivateSchoolChoiceProgramParticipant.GetHashCode();
                if (this.ExpectedTransferLocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.ExpectedTransferLocalEducationAgencyReference.GetHashCode();
                if (this.ExpectedTransferSchoolReference != null)
                    hashCode = hashCode * 59 + this.ExpectedTransferSchoolReference.GetHashCode();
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext) {
            // EnrollmentTypeDescriptor (string) maxLength
            if (this.EnrollmentTypeDescriptor != null && this.EnrollmentTypeDescriptor.Length > 306) {
                // Only the enrollment type length is checked, and lengths up to 306 pass. The
                // numbers, references and list items get no checks from this method.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for EnrollmentTypeDescriptor, length must be less than 306.", new[] { "EnrollmentTypeDescriptor" });
            }

            yield break;
        }
    }
}
