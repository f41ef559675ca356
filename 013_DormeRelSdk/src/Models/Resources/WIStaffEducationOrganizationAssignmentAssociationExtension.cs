using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// WIStaffEducationOrganizationAssignmentAssociation describes attributes which track the related entities of assignment, contributing to the effective ownership of those resources (e.g., AreaCode of Assignment, Assignment ID)
    /// </summary>
    [DataContract]
    public class WiStaffEducationOrganizationAssignmentAssociationExtension : IEquatable<WiStaffEducationOrganizationAssignmentAssociationExtension>, IValidatableObject
    {
                /// <summary>
        /// Initializes a new instance of the <see cref="WiStaffEducationOrganizationAssignmentAssociationExtension" /> class.
        /// </summary>
        /// <param name="areaCodeofAssignmentDescriptor">AreaCode of Assignment assigned to a staff member.</param>
        /// <param name="assignmentId">An alternative or supplemental assignment ID associated with a teacherRooster/TeacherOfRecord.</param>
        /// <param name="bilingualProgram">Is there a bilingual component to an assignment.</param>
        /// <param name="longTermSubstitute">Indicates a multi-month assignment that is for a single absent teacher.</param>
        /// <param name="schoolBoardApprovedAltEdProgram">Is there a alternative educational component to an assignment.</param>
        /// <param name="subcontractedThroughContractedAgency">Is the individual in this assignment subbed through a subcontracted agency.</param>
        public WiStaffEducationOrganizationAssignmentAssociationExtension(string areaCodeofAssignmentDescriptor = default(string), int? assignmentId = default(int?), bool? bilingualProgram = default(bool?), bool? longTermSubstitute = default(bool?), bool? schoolBoardApprovedAltEdProgram = default(bool?), bool? subcontractedThroughContractedAgency = default(bool?))
        {
                    // Every argument is optional and stored as given, so a null here leaves the
                    // member unset and, with EmitDefaultValue false, out of the data-contract
                    // output.
                    AreaCodeofAssignmentDescriptor = areaCodeofAssignmentDescriptor;
            AssignmentId = assignmentId;
            BilingualProgram = bilingualProgram;
            LongTermSubstitute = longTermSubstitute;
            SchoolBoardApprovedAltEdProgram = schoolBoardApprovedAltEdProgram;
            SubcontractedThroughContractedAgency = subcontractedThroughContractedAgency;
        }
        
        /// <summary>
        /// AreaCode of Assignment assigned to a staff member
        /// </summary>
        /// <value>AreaCode of Assignment assigned to a staff member</value>
        [DataMember(Name="areaCodeofAssignmentDescriptor", EmitDefaultValue=false)]
        public string AreaCodeofAssignmentDescriptor { get; set; }

        /// <summary>
        /// An alternative or supplemental assignment ID associated with a teacherRooster/TeacherOfRecord
        /// </summary>
        /// <value>An alternative or supplemental assignment ID associated with a teacherRooster/TeacherOfRecord</value>
        [DataMember(Name="assignmentId", EmitDefaultValue=false)]
        public int? AssignmentId { get; set; }

        /// <summary>
        /// Is there a bilingual component to an assignment
        /// </summary>
        /// <value>Is there a bilingual component to an assignment</value>
        [DataMember(Name="bilingualProgram", EmitDefaultValue=false)]
        public bool? BilingualProgram { get; set; }

        /// <summary>
        /// Indicates a multi-month assignment that is for a single absent teacher
        /// </summary>
        /// <value>Indicates a multi-month assignment that is for a single absent teacher</value>
        [DataMember(Name="longTermSubstitute", EmitDefaultValue=false)]
        public bool? LongTermSubstitute { get; set; }

        /// <summary>
        /// Is there a alternative educational component to an assignment
        /// </summary>
        /// <value>Is there a alternative educational component to an assignment</value>
        [DataMember(Name="schoolBoardApprovedAltEdProgram", EmitDefaultValue=false)]
        public bool? SchoolBoardApprovedAltEdProgram { get; set; }

        /// <summary>
        /// Is the individual in this assignment subbed through a subcontracted agency
        /// </summary>
        /// <value>Is the individual in this assignment subbed through a subcontracted agency</value>
        [DataMember(Name="subcontractedThroughContractedAgency", EmitDefaultValue=false)]
        public bool? SubcontractedThroughContractedAgency { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nullable members append as an empty string when they have no value, so an unset
            // field and one never added print the same way.
            var sb = new System.Text.StringBuilder();
            sb.Append("class WiStaffEducationOrganizationAssignmentAssociationExtension {\n");
            sb.Append("  AreaCodeofAssignmentDescriptor: ").Append(AreaCodeofAssignmentDescriptor).Append("\n");
            sb.Append("  AssignmentId: ").Append(AssignmentId).Append("\n");
            sb.Append("  BilingualProgram: ").Append(BilingualProgram).Append("\n");
            sb.Append("  LongTermSubstitute: ").Append(LongTermSubstitute).Append("\n");
            sb.Append("  SchoolBoardApprovedAltEdProgram: ").Append(SchoolBoardApprovedAltEdProgram).Append("\n");
            sb.Append("  SubcontractedThroughContractedAgency: ").Append(SubcontractedThroughContractedAgency).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented output adds whitespace and line breaks; callers comparing JSON text should
            // not rely on a compact layout.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any other type, and the typed overload returns false on
            // null, so comparing with a different type never throws.
            return this.Equals(input as WiStaffEducationOrganizationAssignmentAssociationExtension);
        }

        /// <summary>
        /// Returns true if WiStaffEducationOrganizationAssignmentAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of WiStaffEducationOrganizationAssignmentAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(WiStaffEducationOrganizationAssignmentAssociationExtension input)
        {
            // A null argument is never equal to an instance; two nulls are never compared here
            // because this method needs an instance.
            if (input == null)
                return false;

            // Each clause is true when both sides are null or both hold equal values; a value on
            // one side and null on the other is unequal. Strings compare ordinally and
            // case-sensitively.
            return 
                (
                    this.AreaCodeofAssignmentDescriptor == input.AreaCodeofAssignmentDescriptor ||
                    (this.AreaCodeofAssignmentDescriptor != null &&
                    this.AreaCodeofAssignmentDescriptor.Equals(input.AreaCodeofAssignmentDescriptor))
                ) && 
                (
                    this.AssignmentId == input.AssignmentId ||
                    (this.AssignmentId != null &&
                        this.AssignmentId.Equals(input.AssignmentId))
                ) && 
                (
                    this.BilingualProgram == input.BilingualProgram ||
                    (this.BilingualProgram != null &&
                        this.BilingualProgram.Equals(input.BilingualProgram))
                ) && 
                (
                    this.LongTermSubstitute == input.LongTermSubstitute ||
                    (this.LongTermSubstitute != null &&
                        this.LongTermSubstitute.Equals(input.LongTermSubstitute))
                ) &&
                (
                    this.SchoolBoardApprovedAltEdProgram == input.SchoolBoardApprovedAltEdProgram ||
                    (this.SchoolBoardApprovedAltEdProgram != null &&
                        this.SchoolBoardApprovedAltEdProgram.Equals(input.SchoolBoardApprovedAltEdProgram))
                ) && 
                (
                    this.SubcontractedThroughContractedAgency == input.SubcontractedThroughContractedAgency ||
                    (this.SubcontractedThroughContractedAgency != null &&
                        this.SubcontractedThroughContractedAgency.Equals(input.SubcontractedThroughContractedAgency))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Null members are skipped rather than mixed in as zero, so an instance with only
            // AssignmentId set to 5 hashes as 41 * 59 + 5 = 2424. The multiplication may wrap in
            // an unchecked context without affecting equality.
            var hashCode = 41;
                // Hash order follows the same member order as Equals; the hash depends on mutable
                // properties, so changing them while the object sits in a hash set or dictionary
                // key makes it unfindable.
                if (this.AreaCodeofAssignmentDescriptor != null)
                    hashCode = hashCode * 59 + this.AreaCodeofAssignmentDescriptor.GetHashCode();
                if (this.AssignmentId != null)
                    hashCode = hashCode * 59 + this.AssignmentId.GetHashCode();
                if (this.BilingualProgram != null)
                    hashCode = hashCode * 59 + this.BilingualProgram.GetHashCode();
                if (this.LongTermSubstitute != null)
                    hashCode = hashCode * 59 + this.LongTermSubstitute.GetHashCode();
                if (this.SchoolBoardApprovedAltEdProgram != null)
                    hashCode = hashCode * 59 + this.SchoolBoardApprovedAltEdProgram.GetHashCode();
                if (this.SubcontractedThroughContractedAgency != null)
                    hashCode = hashCode * 59 + this.SubcontractedThroughContractedAgency.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // AreaCodeofAssignmentDescriptor (string) maxLength
            if(this.AreaCodeofAssignmentDescriptor != null && this.AreaCodeofAssignmentDescriptor.Length > 306)
            {
                // The check allows exactly 306 characters and rejects 307 or more, although the
                // message says "less than 306".
                yield return new ValidationResult("Invalid value for AreaCodeofAssignmentDescriptor, length must be less than 306.", new [] { "AreaCodeofAssignmentDescriptor" });
            }

            // A null descriptor passes, since only the length of a present value is checked.
            yield break;
        }
    }

}
