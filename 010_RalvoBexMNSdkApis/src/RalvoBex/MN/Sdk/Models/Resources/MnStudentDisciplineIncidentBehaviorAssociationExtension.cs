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
    /// Optional extension block attached to a discipline incident behavior. Every member is
    /// optional, and nothing is checked at construction. The only rule enforced anywhere is the
    /// length limit applied in Validate.
    /// </summary>
    [DataContract]
    public class MnStudentDisciplineIncidentBehaviorAssociationExtension : IEquatable<MnStudentDisciplineIncidentBehaviorAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentDisciplineIncidentBehaviorAssociationExtension" /> class.
        /// </summary>
        /// <param name="secondaryBehaviorDescriptor">Locally extended descriptor for associated student discipline incident behavior used for providing a secondary description for the behaviorDescriptor.</param>
        /// <param name="wasArrestedLawEnforcement">Indicator of whether a law enforcement official arrested the student as a result of this behavior..</param>
        /// <param name="wasReferredLawEnforcement">Indicator of whether the student was referred to a law enforcement official.</param>
        /// <param name="wasUnderCurrentSuspension">Indicator of whether the student was under suspension when this behavior occurred.</param>
        /// <param name="bullyingHarassmentTypes">.</param>
        /// <param name="drugInformation">.</param>
        /// <param name="weaponAttributes">.</param>
        public MnStudentDisciplineIncidentBehaviorAssociationExtension(string secondaryBehaviorDescriptor = null, bool? wasArrestedLawEnforcement = null, bool? wasReferredLawEnforcement = null, bool? wasUnderCurrentSuspension = null, List<MnStudentDisciplineIncidentBehaviorAssociationBullyingHarassmentType> bullyingHarassmentTypes = null, List<MnStudentDisciplineIncidentBehaviorAssociationDrugInformation> drugInformation = null, List<MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute> weaponAttributes = null)
        {
            // Values are stored as given. A null stays null, and no list is replaced by an empty
            // one.
            this.SecondaryBehaviorDescriptor = secondaryBehaviorDescriptor;
            this.WasArrestedLawEnforcement = wasArrestedLawEnforcement;
            this.WasReferredLawEnforcement = wasReferredLawEnforcement;
            this.WasUnderCurrentSuspension = wasUnderCurrentSuspension;
            // The caller's list references are kept. Changing such a list afterwards changes this
            // instance, including its equality and its JSON.
            this.BullyingHarassmentTypes = bullyingHarassmentTypes;
            this.DrugInformation = drugInformation;
            this.WeaponAttributes = weaponAttributes;
        }
        /// <summary>
        /// Locally extended descriptor for associated student discipline incident behavior used for providing a secondary description for the behaviorDescriptor
        /// </summary>
        /// <value>Locally extended descriptor for associated student discipline incident behavior used for providing a secondary description for the behaviorDescriptor</value>
        [DataMember(Name="secondaryBehaviorDescriptor", EmitDefaultValue=false)]
        public string SecondaryBehaviorDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets WasArrestedLawEnforcement
        /// </summary>
        [DataMember(Name="wasArrestedLawEnforcement", EmitDefaultValue=false)]
        public bool? WasArrestedLawEnforcement { get; set; }

        /// <summary>
        /// Gets or Sets WasReferredLawEnforcement
        /// </summary>
        [DataMember(Name="wasReferredLawEnforcement", EmitDefaultValue=false)]
        public bool? WasReferredLawEnforcement { get; set; }

        /// <summary>
        /// Gets or Sets WasUnderCurrentSuspension
        /// </summary>
        [DataMember(Name="wasUnderCurrentSuspension", EmitDefaultValue=false)]
        public bool? WasUnderCurrentSuspension { get; set; }

        /// <summary>
        /// Gets or Sets BullyingHarassmentTypes
        /// </summary>
        [DataMember(Name="bullyingHarassmentTypes", EmitDefaultValue=false)]
        public List<MnStudentDisciplineIncidentBehaviorAssociationBullyingHarassmentType> BullyingHarassmentTypes { get; set; }

        /// <summary>
        /// Gets or Sets DrugInformation
        /// </summary>
        [DataMember(Name="drugInformation", EmitDefaultValue=false)]
        public List<MnStudentDisciplineIncidentBehaviorAssociationDrugInformation> DrugInformation { get; set; }

        /// <summary>
        /// Gets or Sets WeaponAttributes
        /// </summary>
        [DataMember(Name="weaponAttributes", EmitDefaultValue=false)]
        public List<MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute> WeaponAttributes { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null member appends nothing, leaving an empty value after its label. A list member
            // prints its type name rather than its elements.
            var sb = new StringBuilder();
            sb.Append("class MnStudentDisciplineIncidentBehaviorAssociationExtension {\n");
            sb.Append("  SecondaryBehaviorDescriptor: ").Append(SecondaryBehaviorDescriptor).Append("\n");
            sb.Append("  WasArrestedLawEnforcement: ").Append(WasArrestedLawEnforcement).Append("\n");
            sb.Append("  WasReferredLawEnforcement: ").Append(WasReferredLawEnforcement).Append("\n");
            sb.Append("  WasUnderCurrentSuspension: ").Append(WasUnderCurrentSuspension).Append("\n");
            sb.Append("  BullyingHarassmentTypes: ").Append(BullyingHarassmentTypes).Append("\n");
            sb.Append("  DrugInformation: ").Append(DrugInformation).Append("\n");
            sb.Append("  WeaponAttributes: ").Append(WeaponAttributes).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft reads the DataMember names, so the JSON keys are camelCase, such as
            // "wasArrestedLawEnforcement". With EmitDefaultValue=false, null members are left out.
            // A bool? set to false is not its default, so it is still written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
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
            return this.Equals(input as MnStudentDisciplineIncidentBehaviorAssociationExtension);
        }

        /// <summary>
        /// Returns true if MnStudentDisciplineIncidentBehaviorAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of MnStudentDisciplineIncidentBehaviorAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MnStudentDisciplineIncidentBehaviorAssociationExtension input)
        {
            // A null input is never equal. Two instances whose members are all null are equal to
            // each other.
            if (input == null)
                return false;

            // Strings and nullable flags match when both are null or both hold equal values. A
            // null never matches a set value, because the non-null side is the one whose Equals is
            // called.
            return 
                (
                    this.SecondaryBehaviorDescriptor == input.SecondaryBehaviorDescriptor ||
                    (this.SecondaryBehaviorDescriptor != null &&
                    this.SecondaryBehaviorDescriptor.Equals(input.SecondaryBehaviorDescriptor))
                ) && 
                (
                    this.WasArrestedLawEnforcement == input.WasArrestedLawEnforcement ||
                    (this.WasArrestedLawEnforcement != null &&
                    this.WasArrestedLawEnforcement.Equals(input.WasArrestedLawEnforcement))
                ) && 
                (
                    this.WasReferredLawEnforcement == input.WasReferredLawEnforcement ||
                    (this.WasReferredLawEnforcement != null &&
                    this.WasReferredLawEnforcement.Equals(input.WasReferredLawEnforcement))
                ) && 
                (
                    this.WasUnderCurrentSuspension == input.WasUnderCurrentSuspension ||
                    (this.WasUnderCurrentSuspension != null &&
                    this.WasUnderCurrentSuspension.Equals(input.WasUnderCurrentSuspension))
                ) && 
                (
                    this.BullyingHarassmentTypes == input.BullyingHarassmentTypes ||
                    this.BullyingHarassmentTypes != null &&
                    input.BullyingHarassmentTypes != null &&
                    this.BullyingHarassmentTypes.SequenceEqual(input.BullyingHarassmentTypes)
                ) && 
                (
                    this.DrugInformation == input.DrugInformation ||
                    this.DrugInformation != null &&
                    input.DrugInformation != null &&
                    this.DrugInformation.SequenceEqual(input.DrugInformation)
                ) && 
                (
                    this.WeaponAttributes == input.WeaponAttributes ||
                    this.WeaponAttributes != null &&
                    input.WeaponAttributes != null &&
                    this.WeaponAttributes.SequenceEqual(input.WeaponAttributes)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Seed 41 and multiplier 59. Null members are skipped, so an instance whose members
            // are all null hashes to 41. Wrapping past int.MaxValue is intended.
            unchecked // Overflow is fine, just wrap
            {
                // With only WasArrestedLawEnforcement = true, the hash is 41 * 59 + 1 = 2420,
                // since true hashes to 1.
                var hashCode = 41;
                if (this.SecondaryBehaviorDescriptor != null)
                    hashCode = hashCode * 59 + this.SecondaryBehaviorDescriptor.GetHashCode();
                if (this.WasArrestedLawEnforcement != null)
                    hashCode = hashCode * 59 + this.WasArrestedLawEnforcement.GetHashCode();
                if (this.WasReferredLawEnforcement != null)
                    hashCode = hashCode * 59 + this.WasReferredLawEnforcement.GetHashCode();
                if (this.WasUnderCurrentSuspension != null)
                    hashCode = hashCode * 59 + this.WasUnderCurrentSuspension.GetHashCode();
                // The list terms use the list object's own GetHashCode, not a hash over its
                // elements.
                if (this.BullyingHarassmentTypes != null)
                    hashCode = hashCode * 59 + this.BullyingHarassmentTypes.GetHashCode();
                if (this.DrugInformation != null)
                    hashCode = hashCode * 59 + this.DrugInformation.GetHashCode();
                if (this.WeaponAttributes != null)
                    hashCode = hashCode * 59 + this.WeaponAttributes.GetHashCode();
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
            // SecondaryBehaviorDescriptor (string) maxLength
            if(this.SecondaryBehaviorDescriptor != null && this.SecondaryBehaviorDescriptor.Length > 306)
            {
                // A length over 306 fails, so a descriptor of exactly 306 characters passes and
                // one of 307 fails. Only this length is checked. The flags and the nested lists
                // are not validated here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SecondaryBehaviorDescriptor, length must be less than 306.", new [] { "SecondaryBehaviorDescriptor" });
            }

            // When the descriptor is null or within the limit, the sequence is empty.
            yield break;
        }
    }
}
