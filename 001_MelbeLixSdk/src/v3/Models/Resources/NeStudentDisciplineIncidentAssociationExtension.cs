using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the StudentDisciplineIncidentAssociation ODS/API extension resource.  The Valvitec Education Entension for StudentDisciplineIncidentAssociation contains addition data points that are specific as laws associated with gun reporting, law enforcement reference and arrest capture for those involved with an incident at school or student related activities.
    /// </summary>
    [DataContract]
    public class NeStudentDisciplineIncidentAssociationExtension :  IEquatable<NeStudentDisciplineIncidentAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentDisciplineIncidentAssociationExtension" /> class.
        /// </summary>
        /// <param name="GunFreeSchoolViolation">Indicator of a Gun Free Schools Act violation..</param>
        /// <param name="ReferralToLawEnforcement">Indicator if the incident was referred to law enforcement..</param>
        /// <param name="SchoolRelatedArrestIndicator">Indicator if arrest occurred at school and within notification guidelines..</param>
        /// <param name="SeriousBodilyInjury">Captures if MSSA incident involved serious bodily injury..</param>
        /// <param name="Weapons">Weapons.</param>
        public NeStudentDisciplineIncidentAssociationExtension(bool? GunFreeSchoolViolation = default(bool?), bool? ReferralToLawEnforcement = default(bool?), bool? SchoolRelatedArrestIndicator = default(bool?), bool? SeriousBodilyInjury = default(bool?), List<NeStudentDisciplineIncidentAssociationWeapon> Weapons = default(List<NeStudentDisciplineIncidentAssociationWeapon>))
        {
            // All four indicators are optional bool? values, and null means not reported.
            this.GunFreeSchoolViolation = GunFreeSchoolViolation;
            this.ReferralToLawEnforcement = ReferralToLawEnforcement;
            this.SchoolRelatedArrestIndicator = SchoolRelatedArrestIndicator;
            this.SeriousBodilyInjury = SeriousBodilyInjury;
            // The weapon list is stored by reference, and null differs from empty.
            this.Weapons = Weapons;
        }
        


        /// <summary>
        /// Indicator of a Gun Free Schools Act violation.
        /// </summary>
        /// <value>Indicator of a Gun Free Schools Act violation.</value>
        [DataMember(Name="gunFreeSchoolViolation", EmitDefaultValue = false)]
        public bool? GunFreeSchoolViolation { get; set; }

        /// <summary>
        /// Indicator if the incident was referred to law enforcement.
        /// </summary>
        /// <value>Indicator if the incident was referred to law enforcement.</value>
        [DataMember(Name="referralToLawEnforcement", EmitDefaultValue = false)]
        public bool? ReferralToLawEnforcement { get; set; }

        /// <summary>
        /// Indicator if arrest occurred at school and within notification guidelines.
        /// </summary>
        /// <value>Indicator if arrest occurred at school and within notification guidelines.</value>
        [DataMember(Name="schoolRelatedArrestIndicator", EmitDefaultValue = false)]
        public bool? SchoolRelatedArrestIndicator { get; set; }

        /// <summary>
        /// Captures if MSSA incident involved serious bodily injury.
        /// </summary>
        /// <value>Captures if MSSA incident involved serious bodily injury.</value>
        [DataMember(Name="seriousBodilyInjury", EmitDefaultValue = false)]
        public bool? SeriousBodilyInjury { get; set; }

        /// <summary>
        /// Gets or Sets Weapons
        /// </summary>
        [DataMember(Name="weapons", EmitDefaultValue = false)]
        public List<NeStudentDisciplineIncidentAssociationWeapon> Weapons { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Indicators print as True, False or empty. The weapon list prints through its own
            // ToString.
            var sb = new StringBuilder();
            sb.Append("class NeStudentDisciplineIncidentAssociationExtension {\n");
            sb.Append("  GunFreeSchoolViolation: ").Append(GunFreeSchoolViolation).Append("\n");
            sb.Append("  ReferralToLawEnforcement: ").Append(ReferralToLawEnforcement).Append("\n");
            sb.Append("  SchoolRelatedArrestIndicator: ").Append(SchoolRelatedArrestIndicator).Append("\n");
            sb.Append("  SeriousBodilyInjury: ").Append(SeriousBodilyInjury).Append("\n");
            sb.Append("  Weapons: ").Append(Weapons).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // Null indicators and a null weapon list are omitted from the JSON. False values are
            // written.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A mismatched type or null becomes null, so the result is false.
            return this.Equals(input as NeStudentDisciplineIncidentAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentDisciplineIncidentAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentDisciplineIncidentAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentDisciplineIncidentAssociationExtension input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // The four indicators must each match, with null equal only to null. The weapons must
            // then match in count, order and value. Reordered weapons make the instances unequal.
            return 
                (
                    this.GunFreeSchoolViolation == input.GunFreeSchoolViolation ||
                    (this.GunFreeSchoolViolation != null &&
                    this.GunFreeSchoolViolation.Equals(input.GunFreeSchoolViolation))
                ) && 
                (
                    this.ReferralToLawEnforcement == input.ReferralToLawEnforcement ||
                    (this.ReferralToLawEnforcement != null &&
                    this.ReferralToLawEnforcement.Equals(input.ReferralToLawEnforcement))
                ) && 
                (
                    this.SchoolRelatedArrestIndicator == input.SchoolRelatedArrestIndicator ||
                    (this.SchoolRelatedArrestIndicator != null &&
                    this.SchoolRelatedArrestIndicator.Equals(input.SchoolRelatedArrestIndicator))
                ) && 
                (
                    this.SeriousBodilyInjury == input.SeriousBodilyInjury ||
                    (this.SeriousBodilyInjury != null &&
                    this.SeriousBodilyInjury.Equals(input.SeriousBodilyInjury))
                ) && 
                (
                    this.Weapons == input.Weapons ||
                    this.Weapons != null &&
                    input.Weapons != null &&
                    this.Weapons.SequenceEqual(input.Weapons)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Overflow wraps under unchecked.
            unchecked // Overflow is fine, just wrap
            {
                // Non-null fields fold in order with hash * 59 + fieldHash, starting from 41. The
                // weapon list contributes its own hash.
                int hashCode = 41;
                if (this.GunFreeSchoolViolation != null)
                    hashCode = hashCode * 59 + this.GunFreeSchoolViolation.GetHashCode();
                if (this.ReferralToLawEnforcement != null)
                    hashCode = hashCode * 59 + this.ReferralToLawEnforcement.GetHashCode();
                if (this.SchoolRelatedArrestIndicator != null)
                    hashCode = hashCode * 59 + this.SchoolRelatedArrestIndicator.GetHashCode();
                if (this.SeriousBodilyInjury != null)
                    hashCode = hashCode * 59 + this.SeriousBodilyInjury.GetHashCode();
                if (this.Weapons != null)
                    hashCode = hashCode * 59 + this.Weapons.GetHashCode();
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
            // This type has no field checks, so the result is always empty.
            yield break;
        }
    }

}
