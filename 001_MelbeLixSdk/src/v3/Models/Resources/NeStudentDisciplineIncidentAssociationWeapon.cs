using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Text;
using System.IO;

namespace MelbeLix.Sdk.v3.Models.Resources
{
    /// <summary>
    /// The Valvitec Education Extension for the StudentDisciplineIncidentAssociationWeapon ODS/API extension resource.  The Valvitec Education Entension for StudentDisciplineIncidentAssociationWeapon extends the base ODS/API to allow for capturing multiple weapons on a discipline incident.
    /// </summary>
    [DataContract]
    public class NeStudentDisciplineIncidentAssociationWeapon :  IEquatable<NeStudentDisciplineIncidentAssociationWeapon>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentDisciplineIncidentAssociationWeapon" /> class.
        /// </summary>
        /// <param name="WeaponDescriptor">An object, substance, or item readily capable of causing serious bodily injury or death (required).</param>
        [JsonConstructorAttribute]
        protected NeStudentDisciplineIncidentAssociationWeapon() { }
        /// <summary>
        /// A null descriptor throws InvalidDataException. Deserialization goes through the
        /// protected parameterless constructor and skips this check.
        /// </summary>
        public NeStudentDisciplineIncidentAssociationWeapon(string WeaponDescriptor = default(string))
        {
            // to ensure "WeaponDescriptor" is required (not null)
            if (WeaponDescriptor == null)
            {
                // Elements in a weapons list built through this constructor always start with a
                // non-null descriptor.
                throw new InvalidDataException("WeaponDescriptor is a required property for NeStudentDisciplineIncidentAssociationWeapon and cannot be null");
            }
            else
            {
                // The public setter can still change the value later without any check.
                this.WeaponDescriptor = WeaponDescriptor;
            }
        }
        


        /// <summary>
        /// An object, substance, or item readily capable of causing serious bodily injury or death
        /// </summary>
        /// <value>An object, substance, or item readily capable of causing serious bodily injury or death</value>
        [DataMember(Name="weaponDescriptor", EmitDefaultValue = false)]
        public string WeaponDescriptor { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null descriptor prints as an empty value.
            var sb = new StringBuilder();
            sb.Append("class NeStudentDisciplineIncidentAssociationWeapon {\n");
            sb.Append("  WeaponDescriptor: ").Append(WeaponDescriptor).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public string ToJson()
        {
            // A null descriptor is left out of the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The cast yields null for other types, so the result is false.
            return this.Equals(input as NeStudentDisciplineIncidentAssociationWeapon);
        }

        /// <summary>
        /// Returns true if NeStudentDisciplineIncidentAssociationWeapon instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentDisciplineIncidentAssociationWeapon to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentDisciplineIncidentAssociationWeapon input)
        {
            // Null input is never equal.
            if (input == null)
                return false;

            // Weapons compare by descriptor alone, as an exact string match. This is what
            // SequenceEqual relies on in the association extension.
            return 
                (
                    this.WeaponDescriptor == input.WeaponDescriptor ||
                    (this.WeaponDescriptor != null &&
                    this.WeaponDescriptor.Equals(input.WeaponDescriptor))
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
                // The hash is 41 when the descriptor is null, and 41 * 59 + descriptorHash
                // otherwise.
                int hashCode = 41;
                if (this.WeaponDescriptor != null)
                    hashCode = hashCode * 59 + this.WeaponDescriptor.GetHashCode();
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
            // WeaponDescriptor (string) maxLength
            if(this.WeaponDescriptor != null && this.WeaponDescriptor.Length > 306)
            {
                // Null skips the check. Only a length over 306 is reported.
                yield return new ValidationResult("Invalid value for WeaponDescriptor, length must be less than 306.", new [] { "WeaponDescriptor" });
            }

            yield break;
        }
    }

}
