using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.IO;
using MelbeLix.Sdk.Client;


namespace MelbeLix.Sdk.v6.Models.Resources
{ 

    /// <summary>
    /// NeCrisisDetails
    /// </summary>
    [DataContract]
    public class NeCrisisDetails :  IEquatable<NeCrisisDetails>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NeCrisisDetails" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected NeCrisisDetails() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NeCrisisDetails" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="crisisEventDescriptor">The identifier of an occurrence that is disruptive enough to affect many people in an entire area or school.  identifier of an occurrence that is disruptive enough to affect many people in an entire area or school. (required).</param>
        /// <param name="crisisDesription">Information containing relevant notes/comments about the crisis.  Information containing relevant notes/comments about the crisis..</param>
        /// <param name="crisisStartDate">Date when crisis beings.  Date when crisis beings. (required).</param>
        /// <param name="crisisTypeDescriptor">The identifier of an outline of a problem and its solution intended to restore safety, security, and order in the event or emergency.  identifier of an outline of a problem and it&#x27;s solution intended to restore safety, security, and order in the event or emergency. (required).</param>
        /// <param name="etag">A unique system generated value that identifies the version of the resource..</param>
        public NeCrisisDetails(string id = default(string), string crisisEventDescriptor = default(string), string crisisDesription = default(string), DateTime? crisisStartDate = default(DateTime?), string crisisTypeDescriptor = default(string), string etag = default(string))
        {
            // to ensure "crisisEventDescriptor" is required (not null)
            if (crisisEventDescriptor == null)
            {
                // Required fields are checked in parameter order: event descriptor, then start
                // date, then type descriptor. When several are null, the first one missing names
                // the exception, and the constructor never returns a partly built object.
                throw new InvalidDataException("crisisEventDescriptor is a required property for NeCrisisDetails and cannot be null");
            }
            else
            {
                this.CrisisEventDescriptor = crisisEventDescriptor;
            }
            // to ensure "crisisStartDate" is required (not null)
            if (crisisStartDate == null)
            {
                // A null start date is rejected here even though the property type is nullable.
                // The public setter has no such check, so the value can still be set to null after
                // construction.
                throw new InvalidDataException("crisisStartDate is a required property for NeCrisisDetails and cannot be null");
            }
            else
            {
                this.CrisisStartDate = crisisStartDate;
            }
            // to ensure "crisisTypeDescriptor" is required (not null)
            if (crisisTypeDescriptor == null)
            {
                throw new InvalidDataException("crisisTypeDescriptor is a required property for NeCrisisDetails and cannot be null");
            }
            else
            {
                this.CrisisTypeDescriptor = crisisTypeDescriptor;
            }
                // Optional values are stored as given, null included. With EmitDefaultValue=false,
                // a null Id, description or etag is left out of the JSON rather than written as
                // null.
                this.Id = id;
                this.CrisisDesription = crisisDesription;
                this.Etag = etag;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The identifier of an occurrence that is disruptive enough to affect many people in an entire area or school
        /// </summary>
        /// <value>The identifier of an occurrence that is disruptive enough to affect many people in an entire area or school</value>
        [DataMember(Name="crisisEventDescriptor", EmitDefaultValue=false)]
        public string CrisisEventDescriptor { get; set; }

        /// <summary>
        /// Information containing relevant notes/comments about the crisis
        /// </summary>
        /// <value>Information containing relevant notes/comments about the crisis</value>
        [DataMember(Name="crisisDesription", EmitDefaultValue=false)]
        public string CrisisDesription { get; set; }

        /// <summary>
        /// Date when crisis beings
        /// </summary>
        /// <value>Date when crisis beings</value>
        [JsonConverter(typeof(SwaggerDateConverter))]
        [DataMember(Name="crisisStartDate", EmitDefaultValue=false)]
        public DateTime? CrisisStartDate { get; set; }

        /// <summary>
        /// The identifier of an outline of a problem and its solution intended to restore safety, security, and order in the event or emergency
        /// </summary>
        /// <value>The identifier of an outline of a problem and its solution intended to restore safety, security, and order in the event or emergency</value>
        [DataMember(Name="crisisTypeDescriptor", EmitDefaultValue=false)]
        public string CrisisTypeDescriptor { get; set; }

        /// <summary>
        /// A unique system generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null property appends nothing, so a missing value shows as an empty field after
            // its label.
            var sb = new StringBuilder();
            sb.Append("class NeCrisisDetails {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  CrisisEventDescriptor: ").Append(CrisisEventDescriptor).Append("\n");
            sb.Append("  CrisisDesription: ").Append(CrisisDesription).Append("\n");
            // The date is appended through the nullable's ToString, so this text follows the
            // current culture's date format, not the JSON converter's format.
            sb.Append("  CrisisStartDate: ").Append(CrisisStartDate).Append("\n");
            sb.Append("  CrisisTypeDescriptor: ").Append(CrisisTypeDescriptor).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET writes the property names from the DataMember attributes, so Etag comes out
            // as "_etag".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not a NeCrisisDetails, and null itself, becomes null through the
            // as-cast and so compares unequal.
            return this.Equals(input as NeCrisisDetails);
        }

        /// <summary>
        /// Returns true if NeCrisisDetails instances are equal
        /// </summary>
        /// <param name="input">Instance of NeCrisisDetails to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeCrisisDetails input)
        {
            if (input == null)
                return false;

            // Two fields match when both are null or both hold equal values. String comparison is
            // ordinal and case-sensitive. Etag takes part, so two records that differ only in
            // version are unequal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.CrisisEventDescriptor == input.CrisisEventDescriptor ||
                    (this.CrisisEventDescriptor != null &&
                    this.CrisisEventDescriptor.Equals(input.CrisisEventDescriptor))
                ) && 
                (
                    this.CrisisDesription == input.CrisisDesription ||
                    (this.CrisisDesription != null &&
                    this.CrisisDesription.Equals(input.CrisisDesription))
                ) && 
                (
                    this.CrisisStartDate == input.CrisisStartDate ||
                    (this.CrisisStartDate != null &&
                    this.CrisisStartDate.Equals(input.CrisisStartDate))
                ) && 
                (
                    this.CrisisTypeDescriptor == input.CrisisTypeDescriptor ||
                    (this.CrisisTypeDescriptor != null &&
                    this.CrisisTypeDescriptor.Equals(input.CrisisTypeDescriptor))
                ) && 
                (
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Wraparound on the multiply is intended. Without unchecked, a build with overflow
            // checking on would throw OverflowException on large hashes.
            unchecked // Overflow is fine, just wrap
            {
                // Each non-null field is folded in as hash * 59 + fieldHash, starting from 41.
                // Example: with only Id set, the result is 2419 + Id's hash. Null fields are
                // skipped rather than mixed in as zero. The same fields as Equals are used, so
                // equal instances hash equally.
                int hashCode = 41;
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();

                if (this.CrisisEventDescriptor != null)
                    hashCode = hashCode * 59 + this.CrisisEventDescriptor.GetHashCode();

                if (this.CrisisDesription != null)
                    hashCode = hashCode * 59 + this.CrisisDesription.GetHashCode();

                if (this.CrisisStartDate != null)
                    hashCode = hashCode * 59 + this.CrisisStartDate.GetHashCode();

                if (this.CrisisTypeDescriptor != null)
                    hashCode = hashCode * 59 + this.CrisisTypeDescriptor.GetHashCode();

                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();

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
            // CrisisEventDescriptor Maximum Length 306
            if (this.CrisisEventDescriptor != null && this.CrisisEventDescriptor.Length > 306)
            {
                // A length of exactly 306 passes; only 307 or more yields this result. A null
                // value passes here, so this method does not recheck the required-field rule.
                // Results come lazily, only when enumerated, and every failing field is reported,
                // not just the first.
                yield return new ValidationResult("Invalid value for CrisisEventDescriptor, length must be less than 306.", new [] { "CrisisEventDescriptor" });
            }

            // CrisisDesription Maximum Length 1024
            if (this.CrisisDesription != null && this.CrisisDesription.Length > 1024)
            {
                // Up to 1024 characters pass; 1025 or more yield this result.
                yield return new ValidationResult("Invalid value for CrisisDesription, length must be less than 1024.", new [] { "CrisisDesription" });
            }

            // CrisisTypeDescriptor Maximum Length 306
            if (this.CrisisTypeDescriptor != null && this.CrisisTypeDescriptor.Length > 306)
            {
                // Same 306-character limit as the event descriptor, checked separately so both
                // failures can be reported together.
                yield return new ValidationResult("Invalid value for CrisisTypeDescriptor, length must be less than 306.", new [] { "CrisisTypeDescriptor" });
            }
         
        }
    }
}
