/*
 * Holds four properties of a data-contract model, two of them references that the public
 * constructor requires, and gives it text and indented JSON output, member-by-member equality, a
 * matching hash and a range check. Callers build it through the public constructor, which throws
 * when either required reference is null. Json.NET instead uses the protected parameterless
 * constructor marked for it and fills the properties through their public setters. Equals and
 * GetHashCode read the same four properties, and Validate looks only at StudentDaysEnrolled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// NeStudentSchoolAssociationExtension
    /// </summary>
    [DataContract]
    public class NeStudentSchoolAssociationExtension : IEquatable<NeStudentSchoolAssociationExtension>, IValidatableObject
    {
        /// <summary>
        /// Json.NET calls this constructor during deserialization, so the null checks in the public
        /// constructor do not run there, and a deserialized instance can carry null in either
        /// required reference.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected NeStudentSchoolAssociationExtension() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSchoolAssociationExtension" /> class.
        /// </summary>
        /// <param name="studentDaysEnrolled">studentDaysEnrolled.</param>
        /// <param name="residentLocalEducationAgencyReference">residentLocalEducationAgencyReference (required).</param>
        /// <param name="reportingSchoolReference">reportingSchoolReference (required).</param>
        /// <param name="residentSchoolReference">residentSchoolReference.</param>
        public NeStudentSchoolAssociationExtension(double? studentDaysEnrolled = default(double?), RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference), RalvoBexSchoolReference reportingSchoolReference = default(RalvoBexSchoolReference), RalvoBexSchoolReference residentSchoolReference = default(RalvoBexSchoolReference))
        {
            // to ensure "residentLocalEducationAgencyReference" is required (not null)
            if (residentLocalEducationAgencyReference == null)
            {
                // The second required reference is checked only after the first one has passed,
                // and the exception type is InvalidDataException rather than an ArgumentException.
                throw new InvalidDataException("residentLocalEducationAgencyReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                // The setter is public, so this non-null rule holds only at construction; later
                // assignments can still store null.
                this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
            }
            
            // to ensure "reportingSchoolReference" is required (not null)
            if (reportingSchoolReference == null)
            {
                throw new InvalidDataException("reportingSchoolReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                this.ReportingSchoolReference = reportingSchoolReference;
            }

            // Both optional values are stored as given, null included. StudentDaysEnrolled is
            // range-checked only when Validate runs, not here, so 5000 is accepted at this point.
            this.StudentDaysEnrolled = studentDaysEnrolled;
            this.ResidentSchoolReference = residentSchoolReference;
        }

        /// <summary>
        /// Gets or Sets StudentDaysEnrolled
        /// </summary>
        [DataMember(Name="studentDaysEnrolled", EmitDefaultValue=false)]
        public double? StudentDaysEnrolled { get; set; }

        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="residentLocalEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets ReportingSchoolReference
        /// </summary>
        [DataMember(Name="reportingSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ReportingSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets ResidentSchoolReference
        /// </summary>
        [DataMember(Name="residentSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ResidentSchoolReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder appends nothing for a null value, so an unset property prints as its
            // label followed by nothing. Referenced objects print through their own ToString.
            var sb = new StringBuilder();
            sb.Append("class NeStudentSchoolAssociationExtension {\n");
            sb.Append("  StudentDaysEnrolled: ").Append(StudentDaysEnrolled).Append("\n");
            sb.Append("  ResidentLocalEducationAgencyReference: ").Append(ResidentLocalEducationAgencyReference).Append("\n");
            sb.Append("  ReportingSchoolReference: ").Append(ReportingSchoolReference).Append("\n");
            sb.Append("  ResidentSchoolReference: ").Append(ResidentSchoolReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the whole object with Json.NET, nested references included, using the
            // names given in the DataMember attributes.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, and any object of another type, into null, which the typed
            // overload answers with false.
            return this.Equals(input as NeStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if Resources are equal
        /// </summary>
        /// <param name="input">Resources to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSchoolAssociationExtension input)
        {
            if (input == null)
            {
                return false;
            }
            // Each property matches when == holds, which covers both sides being null, or when
            // this side is non-null and its Equals accepts the other side; a null only on this
            // side therefore fails. For the double, Equals also counts NaN as equal to NaN, which
            // == alone does not.
            return 
                (
                    this.StudentDaysEnrolled == input.StudentDaysEnrolled ||
                    (this.StudentDaysEnrolled != null &&
                    this.StudentDaysEnrolled.Equals(input.StudentDaysEnrolled))
                ) && 
                (
                    this.ResidentLocalEducationAgencyReference == input.ResidentLocalEducationAgencyReference ||
                    (this.ResidentLocalEducationAgencyReference != null &&
                    this.ResidentLocalEducationAgencyReference.Equals(input.ResidentLocalEducationAgencyReference))
                ) && 
                (
                    this.ReportingSchoolReference == input.ReportingSchoolReference ||
                    (this.ReportingSchoolReference != null &&
                    this.ReportingSchoolReference.Equals(input.ReportingSchoolReference))
                ) && 
                (
                    this.ResidentSchoolReference == input.ResidentSchoolReference ||
                    (this.ResidentSchoolReference != null &&
                    this.ResidentSchoolReference.Equals(input.ResidentSchoolReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-add wrap around instead of throwing, even when the
            // project compiles with overflow checking on.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41 and folds in each non-null property as hash * 59 + its hash, in
                // declaration order. Null properties add nothing, so an instance with every
                // property null hashes to 41, and one with only StudentDaysEnrolled set hashes to
                // 2419 plus that double's hash.
                int hash = 41;
                if (this.StudentDaysEnrolled != null)
                    hash = hash * 59 + this.StudentDaysEnrolled.GetHashCode();
                if (this.ResidentLocalEducationAgencyReference != null)
                    hash = hash * 59 + this.ResidentLocalEducationAgencyReference.GetHashCode();
                if (this.ReportingSchoolReference != null)
                    hash = hash * 59 + this.ReportingSchoolReference.GetHashCode();
                if (this.ResidentSchoolReference != null)
                    hash = hash * 59 + this.ResidentSchoolReference.GetHashCode();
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
            // StudentDaysEnrolled (double?) maximum
            if(this.StudentDaysEnrolled > (double?)999.99)
            {
                // A null StudentDaysEnrolled makes both lifted comparisons false, so it passes.
                // The bounds are inclusive: 999.99 passes and 1000 yields this result. NaN also
                // passes both checks.
                yield return new ValidationResult("Invalid value for StudentDaysEnrolled, must be a value less than or equal to 999.99.", new [] { "StudentDaysEnrolled" });
            }

            // StudentDaysEnrolled (double?) minimum
            if(this.StudentDaysEnrolled < (double?)-999.99)
            {
                // At most one of the two results can come out, since no value is both above 999.99
                // and below -999.99. Results are produced lazily as the caller enumerates.
                yield return new ValidationResult("Invalid value for StudentDaysEnrolled, must be a value greater than or equal to -999.99.", new [] { "StudentDaysEnrolled" });
            }
        }
    }
}
