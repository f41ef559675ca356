using System;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Models.Resources
{ 
    /// <summary>
    /// One weapon involved in a behavior. WeaponIdentifier, WeaponDescriptor and
    /// NumberOfWeaponsInvolved are required when the public constructor is used. The gun flags are
    /// optional.
    /// </summary>
    [DataContract]
    public class MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute : IEquatable<MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute" /> class.
        /// </summary>
        /// <param name="weaponIdentifier">A number or alphanumeric identifying the weapon. (required).</param>
        /// <param name="weaponDescriptor">Hazardous object associated with an incident (e.g., hand gun, shotgun, knife, bomb, other weapon). (required).</param>
        /// <param name="isGunCased">Indicates whether the weapon was cased or uncased (if weapon is a gun).</param>
        /// <param name="isGunInTrunk">Indicates whether the gun was in the trunk of the car or was present in the vehicle during a traffic stop..</param>
        /// <param name="isGunLoaded">Indicates whether the gun was loaded (if weapon is a gun).</param>
        /// <param name="numberOfWeaponsInvolved">Total number of the same type of weapons involved in the disciplinary incident, including those recovered and not recovered. (required).</param>
        public MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute(string weaponIdentifier = null, string weaponDescriptor = null, bool? isGunCased = null, bool? isGunInTrunk = null, bool? isGunLoaded = null, int? numberOfWeaponsInvolved = null)
        {
            // to ensure "weaponIdentifier" is required (not null)
            if (weaponIdentifier == null)
            {
                // The checks run in parameter order. If several required values are null, the
                // exception names weaponIdentifier first. No instance is produced when any check
                // fails.
                throw new InvalidDataException("weaponIdentifier is a required property for MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute and cannot be null");
            }
            // The required rule holds only at construction. The setters are public and accept
            // null. The protected parameterless constructor, marked for Newtonsoft, builds
            // instances from JSON without running these checks.
            this.WeaponIdentifier = weaponIdentifier;
            // to ensure "weaponDescriptor" is required (not null)
            if (weaponDescriptor == null)
            {
                throw new InvalidDataException("weaponDescriptor is a required property for MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute and cannot be null");
            }
            // An empty string passes, because the check is only for null.
            this.WeaponDescriptor = weaponDescriptor;
            // to ensure "numberOfWeaponsInvolved" is required (not null)
            if (numberOfWeaponsInvolved == null)
            {
                throw new InvalidDataException("numberOfWeaponsInvolved is a required property for MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute and cannot be null");
            }
            // Only null is refused. Zero and negative counts are accepted here, and Validate does
            // not check the count either.
            this.NumberOfWeaponsInvolved = numberOfWeaponsInvolved;
            // The gun flags may stay null, which means not reported. Nothing ties them to the
            // descriptor naming a gun.
            this.IsGunCased = isGunCased;
            this.IsGunInTrunk = isGunInTrunk;
            this.IsGunLoaded = isGunLoaded;
        }
        
        /// <summary>
        /// A number or alphanumeric identifying the weapon.
        /// </summary>
        /// <value>A number or alphanumeric identifying the weapon.</value>
        [DataMember(Name="weaponIdentifier", EmitDefaultValue=false)]
        public string WeaponIdentifier { get; set; }

        /// <summary>
        /// Hazardous object associated with an incident (e.g., hand gun, shotgun, knife, bomb, other weapon).
        /// </summary>
        /// <value>Hazardous object associated with an incident (e.g., hand gun, shotgun, knife, bomb, other weapon).</value>
        [DataMember(Name="weaponDescriptor", EmitDefaultValue=false)]
        public string WeaponDescriptor { get; set; }

        /// <summary>
        /// Indicates whether the weapon was cased or uncased (if weapon is a gun)
        /// </summary>
        /// <value>Indicates whether the weapon was cased or uncased (if weapon is a gun)</value>
        [DataMember(Name="isGunCased", EmitDefaultValue=false)]
        public bool? IsGunCased { get; set; }

        /// <summary>
        /// Indicates whether the gun was in the trunk of the car or was present in the vehicle during a traffic stop.
        /// </summary>
        /// <value>Indicates whether the gun was in the trunk of the car or was present in the vehicle during a traffic stop.</value>
        [DataMember(Name="isGunInTrunk", EmitDefaultValue=false)]
        public bool? IsGunInTrunk { get; set; }

        /// <summary>
        /// Indicates whether the gun was loaded (if weapon is a gun)
        /// </summary>
        /// <value>Indicates whether the gun was loaded (if weapon is a gun)</value>
        [DataMember(Name="isGunLoaded", EmitDefaultValue=false)]
        public bool? IsGunLoaded { get; set; }

        /// <summary>
        /// Total number of the same type of weapons involved in the disciplinary incident, including those recovered and not recovered.
        /// </summary>
        /// <value>Total number of the same type of weapons involved in the disciplinary incident, including those recovered and not recovered.</value>
        [DataMember(Name="numberOfWeaponsInvolved", EmitDefaultValue=false)]
        public int? NumberOfWeaponsInvolved { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Null members append nothing after their label.
            var sb = new StringBuilder();
            sb.Append("class MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute {\n");
            sb.Append("  WeaponIdentifier: ").Append(WeaponIdentifier).Append("\n");
            sb.Append("  WeaponDescriptor: ").Append(WeaponDescriptor).Append("\n");
            sb.Append("  IsGunCased: ").Append(IsGunCased).Append("\n");
            sb.Append("  IsGunInTrunk: ").Append(IsGunInTrunk).Append("\n");
            sb.Append("  IsGunLoaded: ").Append(IsGunLoaded).Append("\n");
            sb.Append("  NumberOfWeaponsInvolved: ").Append(NumberOfWeaponsInvolved).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Null members are omitted because of EmitDefaultValue=false. A count of 0 and a flag
            // of false are still written, because neither is null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // An object that is not this type casts to null, and the typed Equals returns false
            // for it.
            return this.Equals(input as MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute);
        }

        /// <summary>
        /// Returns true if MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute instances are equal
        /// </summary>
        /// <param name="input">Instance of MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(MnStudentDisciplineIncidentBehaviorAssociationWeaponAttribute input)
        {
            // A null input is never equal.
            if (input == null)
                return false;

            // Every member must match. Strings use ordinal string Equals, so a difference in case
            // makes two weapons unequal. Two nulls count as a match.
            return 
                (
                    this.WeaponIdentifier == input.WeaponIdentifier ||
                    (this.WeaponIdentifier != null &&
                    this.WeaponIdentifier.Equals(input.WeaponIdentifier))
                ) && 
                (
                    this.WeaponDescriptor == input.WeaponDescriptor ||
                    (this.WeaponDescriptor != null &&
                    this.WeaponDescriptor.Equals(input.WeaponDescriptor))
                ) && 
                (
                    this.IsGunCased == input.IsGunCased ||
                    (this.IsGunCased != null &&
                    this.IsGunCased.Equals(input.IsGunCased))
                ) && 
                (
                    this.IsGunInTrunk == input.IsGunInTrunk ||
                    (this.IsGunInTrunk != null &&
                    this.IsGunInTrunk.Equals(input.IsGunInTrunk))
                ) && 
                (
                    this.IsGunLoaded == input.IsGunLoaded ||
                    (this.IsGunLoaded != null &&
                    this.IsGunLoaded.Equals(input.IsGunLoaded))
                ) && 
                (
                    this.NumberOfWeaponsInvolved == input.NumberOfWeaponsInvolved ||
                    (this.NumberOfWeaponsInvolved != null &&
                    this.NumberOfWeaponsInvolved.Equals(input.NumberOfWeaponsInvolved))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Seed 41 and multiplier 59. Null members are skipped. Wrapping past int.MaxValue is
            // intended.
            unchecked // Overflow is fine, just wrap
            {
                // Equal instances give equal hashes here, because every member is either a string
                // or a nullable value type hashed by its value.
                var hashCode = 41;
                if (this.WeaponIdentifier != null)
                    hashCode = hashCode * 59 + this.WeaponIdentifier.GetHashCode();
                if (this.WeaponDescriptor != null)
                    hashCode = hashCode * 59 + this.WeaponDescriptor.GetHashCode();
                if (this.IsGunCased != null)
                    hashCode = hashCode * 59 + this.IsGunCased.GetHashCode();
                if (this.IsGunInTrunk != null)
                    hashCode = hashCode * 59 + this.IsGunInTrunk.GetHashCode();
                if (this.IsGunLoaded != null)
                    hashCode = hashCode * 59 + this.IsGunLoaded.GetHashCode();
                // For a count of 3 with every other member null, the hash is 41 * 59 + 3 = 2422.
                if (this.NumberOfWeaponsInvolved != null)
                    hashCode = hashCode * 59 + this.NumberOfWeaponsInvolved.GetHashCode();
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
            // WeaponIdentifier (string) maxLength
            if(this.WeaponIdentifier != null && this.WeaponIdentifier.Length > 20)
            {
                // A length over 20 fails, so exactly 20 characters passes and 21 fails. A null
                // identifier is not reported here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for WeaponIdentifier, length must be less than 20.", new [] { "WeaponIdentifier" });
            }

            // WeaponDescriptor (string) maxLength
            if(this.WeaponDescriptor != null && this.WeaponDescriptor.Length > 306)
            {
                // A length over 306 fails, so exactly 306 characters passes and 307 fails.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for WeaponDescriptor, length must be less than 306.", new [] { "WeaponDescriptor" });
            }

            // Both length checks run, so an instance can yield zero, one or two results.
            yield break;
        }
    }
}
