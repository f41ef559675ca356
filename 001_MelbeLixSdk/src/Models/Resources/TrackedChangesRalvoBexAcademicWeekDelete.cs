using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicWeekDelete
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexAcademicWeekDelete : IEquatable<TrackedChangesRalvoBexAcademicWeekDelete>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackedChangesRalvoBexAcademicWeekDelete" /> class.
        /// </summary>
        /// <param name="id">Unique identifier for the resource.</param>
        /// <param name="changeVersion">Version identifier for the change capture. Can be used to determine the order of changes..</param>
        /// <param name="keyValues">keyValues.</param>
        public TrackedChangesRalvoBexAcademicWeekDelete(string id = default(string), decimal? changeVersion = default(decimal?), TrackedChangesRalvoBexAcademicWeekKey keyValues = default(TrackedChangesRalvoBexAcademicWeekKey))
        {
            // All fields are optional and stored as given, without checks.
            this.Id = id;
            this.ChangeVersion = changeVersion;
            this.KeyValues = keyValues;
        }

        /// <summary>
        /// Unique identifier for the resource.
        /// </summary>
        /// <value>Unique identifier for the resource.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Version identifier for the change capture. Can be used to determine the order of changes.
        /// </summary>
        /// <value>Version identifier for the change capture. Can be used to determine the order of changes.</value>
        [DataMember(Name="changeVersion", EmitDefaultValue=false)]
        public decimal? ChangeVersion { get; set; }

        /// <summary>
        /// Gets or Sets KeyValues
        /// </summary>
        [DataMember(Name="keyValues", EmitDefaultValue=false)]
        public TrackedChangesRalvoBexAcademicWeekKey KeyValues { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class TrackedChangesRalvoBexAcademicWeekDelete {\n");
            // Null fields print as an empty value, and KeyValues is shown through its own
            // ToString.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  ChangeVersion: ").Append(ChangeVersion).Append("\n");
            sb.Append("  KeyValues: ").Append(KeyValues).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Unset fields are omitted from the JSON because of EmitDefaultValue=false.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not this type compares as unequal.
            return this.Equals(input as TrackedChangesRalvoBexAcademicWeekDelete);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(TrackedChangesRalvoBexAcademicWeekDelete input)
        {
            if (input == null)
            {
                return false;
            }
            // All three fields must match. ChangeVersion compares by decimal value, so 1.0 equals
            // 1.00. Id is compared ordinally and case-sensitively.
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
                    this.KeyValues == input.KeyValues ||
                    (this.KeyValues != null &&
                    this.KeyValues.Equals(input.KeyValues))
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
                // Starts at 41 and skips null fields. For example, with only Id set and its hash
                // equal to h, the result is 2419+h.
                int hash = 41;
                if (this.Id != null)
                    hash = hash * 59 + this.Id.GetHashCode();
                if (this.ChangeVersion != null)
                    hash = hash * 59 + this.ChangeVersion.GetHashCode();
                if (this.KeyValues != null)
                    hash = hash * 59 + this.KeyValues.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Always reports no errors, and KeyValues is not validated through this record.
            yield break;
        }
    }
}
