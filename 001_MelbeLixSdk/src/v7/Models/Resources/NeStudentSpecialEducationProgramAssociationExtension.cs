using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v7.Models.Resources
{ 
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class NeStudentSpecialEducationProgramAssociationExtension :  IEquatable<NeStudentSpecialEducationProgramAssociationExtension>, IValidatableObject
    { 

        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSpecialEducationProgramAssociationExtension" /> class.
        /// </summary>
        /// <param name="partCTransitionDelayReasonDescriptor">The expanded number of days used to delay transitioning a child from an IDEA Part C services to an IDEA Part B program for reasons specific to the child assigned by the state education agency..</param>
        /// <param name="placementTypeDescriptor">The type(s) of placement during the institutional stay provided to students with disabilities..</param>
        /// <param name="specialEducationProgramDescriptor">Code describing files kept by LEA for Special Education placement of the student..</param>
        /// <param name="initialSpecialEducationEntryDate">Initial date a student  received services in a program for students with disabilities. If the student transfers between LEAs in the state, LEAs must keep a record in their files of the date of the student's initial entry..</param>
        /// <param name="toTakeAlternateAssessment">Indicates whether this student will take the alternate assessment for students with special needs..</param>
        public NeStudentSpecialEducationProgramAssociationExtension(string partCTransitionDelayReasonDescriptor = default(string), string placementTypeDescriptor = default(string), string specialEducationProgramDescriptor = default(string), DateTime? initialSpecialEducationEntryDate = default(DateTime?), bool? toTakeAlternateAssessment = default(bool?))
        {
            // The constructor only copies its arguments. No argument is checked here, so an
            // over-long descriptor is accepted until Validate runs.
            PartCTransitionDelayReasonDescriptor = partCTransitionDelayReasonDescriptor;
            PlacementTypeDescriptor = placementTypeDescriptor;
            SpecialEducationProgramDescriptor = specialEducationProgramDescriptor;
            InitialSpecialEducationEntryDate = initialSpecialEducationEntryDate;
            ToTakeAlternateAssessment = toTakeAlternateAssessment;
        }
        
        /// <summary>
        /// The expanded number of days used to delay transitioning a child from an IDEA Part C services to an IDEA Part B program for reasons specific to the child assigned by the state education agency.
        /// </summary>
        /// <value>The expanded number of days used to delay transitioning a child from an IDEA Part C services to an IDEA Part B program for reasons specific to the child assigned by the state education agency.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="partCTransitionDelayReasonDescriptor", EmitDefaultValue=false)]
        public string PartCTransitionDelayReasonDescriptor { get; set; }

        /// <summary>
        /// The type(s) of placement during the institutional stay provided to students with disabilities.
        /// </summary>
        /// <value>The type(s) of placement during the institutional stay provided to students with disabilities.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="placementTypeDescriptor", EmitDefaultValue=false)]
        public string PlacementTypeDescriptor { get; set; }

        /// <summary>
        /// Code describing files kept by LEA for Special Education placement of the student.
        /// </summary>
        /// <value>Code describing files kept by LEA for Special Education placement of the student.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="specialEducationProgramDescriptor", EmitDefaultValue=false)]
        public string SpecialEducationProgramDescriptor { get; set; }

        /// <summary>
        /// Initial date a student  received services in a program for students with disabilities. If the student transfers between LEAs in the state, LEAs must keep a record in their files of the date of the student&#39;s initial entry.
        /// </summary>
        /// <value>Initial date a student  received services in a program for students with disabilities. If the student transfers between LEAs in the state, LEAs must keep a record in their files of the date of the student&#39;s initial entry.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="initialSpecialEducationEntryDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
       public DateTime? InitialSpecialEducationEntryDate { get; set; }

        /// <summary>
        /// Indicates whether this student will take the alternate assessment for students with special needs.
        /// </summary>
        /// <value>Indicates whether this student will take the alternate assessment for students with special needs.</value>
        [System.Runtime.Serialization.DataMemberAttribute(Name="toTakeAlternateAssessment", EmitDefaultValue=false)]
        public bool? ToTakeAlternateAssessment { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text lists every field, including null ones, which print as an empty value after
            // the label. This output is meant for reading and is not parsed back.
            var sb = new StringBuilder();
            sb.Append("class NeStudentSpecialEducationProgramAssociationExtension {\n");
            sb.Append("  PartCTransitionDelayReasonDescriptor: ").Append(PartCTransitionDelayReasonDescriptor).Append("\n");
            sb.Append("  PlacementTypeDescriptor: ").Append(PlacementTypeDescriptor).Append("\n");
            sb.Append("  SpecialEducationProgramDescriptor: ").Append(SpecialEducationProgramDescriptor).Append("\n");
            // A DateTime? is appended through its default ToString, so this line follows the
            // current culture and shows a time part. It does not use the date-only form that the
            // JSON converter writes.
            sb.Append("  InitialSpecialEducationEntryDate: ").Append(InitialSpecialEducationEntryDate).Append("\n");
            sb.Append("  ToTakeAlternateAssessment: ").Append(ToTakeAlternateAssessment).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialization goes through Newtonsoft.Json. Because of EmitDefaultValue=false on the
            // DataMember attributes, null fields are left out of the output instead of written as
            // null.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type becomes null through the cast, so the typed
            // overload returns false for it.
            return this.Equals(input as NeStudentSpecialEducationProgramAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSpecialEducationProgramAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSpecialEducationProgramAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSpecialEducationProgramAssociationExtension input)
        {
            // Comparing with null is always false, even when every field of this instance is null.
            if (input == null)
                return false;

            // Each field counts as equal when both sides are null or when the values match. String
            // comparison here is ordinal and case-sensitive, so descriptors that differ only in
            // case are not equal.
            return 
                (                 
                    this.PartCTransitionDelayReasonDescriptor == input.PartCTransitionDelayReasonDescriptor ||
                    (this.PartCTransitionDelayReasonDescriptor != null &&
                    this.PartCTransitionDelayReasonDescriptor.Equals(input.PartCTransitionDelayReasonDescriptor))
                ) &&
                (                 
                    this.PlacementTypeDescriptor == input.PlacementTypeDescriptor ||
                    (this.PlacementTypeDescriptor != null &&
                    this.PlacementTypeDescriptor.Equals(input.PlacementTypeDescriptor))
                ) &&
                (                 
                    this.SpecialEducationProgramDescriptor == input.SpecialEducationProgramDescriptor ||
                    (this.SpecialEducationProgramDescriptor != null &&
                    this.SpecialEducationProgramDescriptor.Equals(input.SpecialEducationProgramDescriptor))
                ) &&
                (                 
                    this.InitialSpecialEducationEntryDate == input.InitialSpecialEducationEntryDate ||
                    (this.InitialSpecialEducationEntryDate != null &&
                    this.InitialSpecialEducationEntryDate.Equals(input.InitialSpecialEducationEntryDate))
                ) &&
                (                 
                    this.ToTakeAlternateAssessment == input.ToTakeAlternateAssessment ||
                    (this.ToTakeAlternateAssessment != null &&
                    this.ToTakeAlternateAssessment.Equals(input.ToTakeAlternateAssessment))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 once per non-null field wraps past int range with only a few
            // fields. The unchecked block keeps that from throwing when the project compiles with
            // overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // With every field null the hash stays 41. With only the first descriptor set to a
                // string whose hash is h, the result is 41*59+h = 2419+h.
                var hashCode = 41;
                if (this.PartCTransitionDelayReasonDescriptor != null)
                    hashCode = hashCode * 59 + this.PartCTransitionDelayReasonDescriptor.GetHashCode();
                if (this.PlacementTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.PlacementTypeDescriptor.GetHashCode();
                if (this.SpecialEducationProgramDescriptor != null)
                    hashCode = hashCode * 59 + this.SpecialEducationProgramDescriptor.GetHashCode();
                // Null fields are skipped rather than mixed in as zero, so two instances that are
                // equal under Equals always produce the same hash. Field order still matters: the
                // same value in a different field usually gives a different hash.
                if (this.InitialSpecialEducationEntryDate != null)
                    hashCode = hashCode * 59 + this.InitialSpecialEducationEntryDate.GetHashCode();
                if (this.ToTakeAlternateAssessment != null)
                    hashCode = hashCode * 59 + this.ToTakeAlternateAssessment.GetHashCode();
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
            // PartCTransitionDelayReasonDescriptor (string) maxLength
            if(this.PartCTransitionDelayReasonDescriptor != null && this.PartCTransitionDelayReasonDescriptor.Length > 306)
            {
                // This is reported only when the length is above 306, so a descriptor of exactly
                // 306 characters passes. A null value is never reported, and an empty string
                // passes too.
                yield return new ValidationResult("Invalid value for PartCTransitionDelayReasonDescriptor, length must be less than 306.", new [] { "PartCTransitionDelayReasonDescriptor" });
            }

            // PlacementTypeDescriptor (string) maxLength
            if(this.PlacementTypeDescriptor != null && this.PlacementTypeDescriptor.Length > 306)
            {
                // This uses the same bound as the other descriptors: 306 characters pass and 307
                // fail. Each failing field adds its own result, so up to three results can come
                // back.
                yield return new ValidationResult("Invalid value for PlacementTypeDescriptor, length must be less than 306.", new [] { "PlacementTypeDescriptor" });
            }

            // SpecialEducationProgramDescriptor (string) maxLength
            if(this.SpecialEducationProgramDescriptor != null && this.SpecialEducationProgramDescriptor.Length > 306)
            {
                // The result names only this member, which lets callers attach the error to this
                // one field.
                yield return new ValidationResult("Invalid value for SpecialEducationProgramDescriptor, length must be less than 306.", new [] { "SpecialEducationProgramDescriptor" });
            }

            // The date and the boolean have no checks, so any value, including null, is valid for
            // them.
            yield break;
        }
    }

}
