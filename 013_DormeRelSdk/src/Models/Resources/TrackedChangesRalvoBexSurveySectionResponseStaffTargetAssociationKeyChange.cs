using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// Tracked changes projection schema for the ODS / API.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange : IEquatable<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="changeVersion">changeVersion.</param>
        /// <param name="oldKeyValues">oldKeyValues.</param>
        /// <param name="newKeyValues">newKeyValues.</param>
        public TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange(string id = default, decimal? changeVersion = null, TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey oldKeyValues = default, TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey newKeyValues = default)
        {
            // The constructor runs no checks, so any argument, null included, is stored as given,
            // and every property may stay null.
            this.Id = id;
            this.ChangeVersion = changeVersion;
            this.OldKeyValues = oldKeyValues;
            this.NewKeyValues = newKeyValues;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets ChangeVersion
        /// </summary>
        [DataMember(Name="changeVersion", EmitDefaultValue=false)]
        public decimal? ChangeVersion { get; set; }

        /// <summary>
        /// Gets or Sets OldKeyValues
        /// </summary>
        [DataMember(Name="oldKeyValues", EmitDefaultValue=false)]
        public TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey OldKeyValues { get; set; }

        /// <summary>
        /// Gets or Sets NewKeyValues
        /// </summary>
        [DataMember(Name="newKeyValues", EmitDefaultValue=false)]
        public TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKey NewKeyValues { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output has one line per property in declaration order. A null property prints as
            // an empty value after its label. The key-value objects print through their own
            // ToString.
            var sb = new StringBuilder();
            sb.Append("class TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ChangeVersion: ").Append(ChangeVersion).Append("\n");
            sb.Append("  OldKeyValues: ").Append(OldKeyValues).Append("\n");
            sb.Append("  NewKeyValues: ").Append(NewKeyValues).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Properties left null are not written to the JSON, because every DataMember sets
            // EmitDefaultValue to false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null argument, or an object of any other type, fails the cast and so compares as
            // unequal.
            return this.Equals(input as TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange);
        }

        /// <summary>
        /// Returns true if TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange instances are equal
        /// </summary>
        /// <param name="input">Instance of TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange input)
        {
            // A null argument is never equal, even when every property of this instance is null.
            if (input == null)
                return false;

            // Each property matches if both sides are null or the same reference, or if a non-null
            // left side reports Equals. All four properties must match.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.ChangeVersion == input.ChangeVersion ||
                    (this.ChangeVersion != null &&
                    this.ChangeVersion.Equals(input.ChangeVersion))
                ) && 
                (
                    this.OldKeyValues == input.OldKeyValues ||
                    (this.OldKeyValues != null &&
                    this.OldKeyValues.Equals(input.OldKeyValues))
                ) && 
                (
                    this.NewKeyValues == input.NewKeyValues ||
                    (this.NewKeyValues != null &&
                    this.NewKeyValues.Equals(input.NewKeyValues))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic wraps past int.MaxValue instead of throwing OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41 and folds in each non-null property as hash * 59 + its
                // hash. With only Id set, the result is 41 * 59 + Id's hash, which is 2419 + Id's
                // hash. A null property is skipped, not mixed in as zero.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.ChangeVersion != null)
                    hashCode = hashCode * 59 + this.ChangeVersion.GetHashCode();
                if (this.OldKeyValues != null)
                    hashCode = hashCode * 59 + this.OldKeyValues.GetHashCode();
                if (this.NewKeyValues != null)
                    hashCode = hashCode * 59 + this.NewKeyValues.GetHashCode();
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
            // This type has no field limits, so validation always reports no errors.
            yield break;
        }
    }

}
