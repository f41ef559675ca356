/*
 * A data model for one JSON payload with five fields: an optional day count, two references that
 * must not be null, and two optional school references. The public constructor enforces the two
 * required references by throwing InvalidDataException from System.IO. Newtonsoft.Json builds
 * instances through the protected parameterless constructor instead, so deserialized objects skip
 * those checks. Serialization uses the DataMember names and leaves out null fields. Equals and
 * GetHashCode cover all five fields in the same order.
 */
using System;
using System.IO;
using System.Text;
using System.Dynamic;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;



namespace MelbeLix.Sdk.v6.Models.Resources
{ 
    /// <summary>
    /// NeStudentSchoolAssociationExtension
    /// </summary>
    [DataContract]
        public class NeStudentSchoolAssociationExtension : IEquatable<NeStudentSchoolAssociationExtension>, IValidatableObject
    {

        /// <summary>
        /// JsonConstructorAttribute makes Newtonsoft.Json use this empty constructor even though it
        /// is protected. Properties are then set one by one from the JSON, so a payload missing
        /// residentLocalEducationAgencyReference or reportingSchoolReference still deserializes,
        /// with those properties left null.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        protected NeStudentSchoolAssociationExtension()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NeStudentSchoolAssociationExtension" /> class.
        /// </summary>
        /// <param name="studentDaysEnrolled">NE-specific: The number of student instructional days enrolled.</param>
        /// <param name="residentLocalEducationAgencyReference">residentLocalEducationAgencyReference.</param>
        /// <param name="residentSchoolReference">residentSchoolReference.</param>
        /// <param name="reportingSchoolReference">reportingSchoolReference.</param>
        /// <param name="expectedHighSchoolOfGraduationSchoolReference">expectedHighSchoolOfGraduationSchoolReference.</param>
        public NeStudentSchoolAssociationExtension(double? studentDaysEnrolled = default(double?), RalvoBexLocalEducationAgencyReference residentLocalEducationAgencyReference = default(RalvoBexLocalEducationAgencyReference), RalvoBexSchoolReference residentSchoolReference = default(RalvoBexSchoolReference), RalvoBexSchoolReference reportingSchoolReference = default(RalvoBexSchoolReference), RalvoBexSchoolReference expectedHighSchoolOfGraduationSchoolReference = default(RalvoBexSchoolReference))
        {
            // to ensure "residentLocalEducationAgencyReference" is required (not null)
            if (residentLocalEducationAgencyReference == null) {
                // The required-reference checks run before any optional field is assigned, so a
                // null argument throws before StudentDaysEnrolled or the optional references are
                // set.
                throw new InvalidDataException("residentLocalEducationAgencyReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                // Only the reference the caller passed is stored. The referenced object is neither
                // cloned nor validated, so later changes to it show through this property.
                this.ResidentLocalEducationAgencyReference = residentLocalEducationAgencyReference;
            }
            // to ensure "reportingSchoolReference" is required (not null)
            if (reportingSchoolReference == null) {
                // This is the second required reference. It is checked after
                // ResidentLocalEducationAgencyReference, so when both are null the exception names
                // the resident agency first.
                throw new InvalidDataException("reportingSchoolReference is a required property for NeStudentSchoolAssociationExtension and cannot be null");
            }
            else
            {
                this.ReportingSchoolReference = reportingSchoolReference;
            }
            // Any value is kept as given, including negative, fractional or NaN day counts,
            // because Validate adds no range check.
            this.StudentDaysEnrolled = studentDaysEnrolled;
            // Null is allowed here and in the next field. Because of EmitDefaultValue=false, a
            // null value is left out of the JSON rather than written as null.
            this.ResidentSchoolReference = residentSchoolReference;
            this.ExpectedHighSchoolOfGraduationSchoolReference = expectedHighSchoolOfGraduationSchoolReference;
        }
        
        /// <summary>
        /// NE-specific: The number of student instructional days enrolled
        /// </summary>
        /// <value>NE-specific: The number of student instructional days enrolled</value>
        [DataMember(Name="studentDaysEnrolled", EmitDefaultValue=false)]
        public double? StudentDaysEnrolled { get; set; }

        /// <summary>
        /// Gets or Sets ResidentLocalEducationAgencyReference
        /// </summary>
        [DataMember(Name="residentLocalEducationAgencyReference", EmitDefaultValue=false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Gets or Sets ResidentSchoolReference
        /// </summary>
        [DataMember(Name="residentSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ResidentSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets ReportingSchoolReference
        /// </summary>
        [DataMember(Name="reportingSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ReportingSchoolReference { get; set; }

        /// <summary>
        /// Gets or Sets ExpectedHighSchoolOfGraduationSchoolReference
        /// </summary>
        [DataMember(Name="expectedHighSchoolOfGraduationSchoolReference", EmitDefaultValue=false)]
        public RalvoBexSchoolReference ExpectedHighSchoolOfGraduationSchoolReference { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each line shows a property name and its value. A null property prints nothing after
            // the colon, because StringBuilder.Append of a null object appends nothing.
            var sb = new StringBuilder();
            sb.Append("class NeStudentSchoolAssociationExtension {\n");
            // The boxed double goes through its ToString, which uses the current culture, so 12.5
            // can print as "12,5" under a culture that uses a decimal comma.
            sb.Append("  StudentDaysEnrolled: ").Append(StudentDaysEnrolled).Append("\n");
            // Reference properties print whatever their own ToString returns, nested inside this
            // text.
            sb.Append("  ResidentLocalEducationAgencyReference: ").Append(ResidentLocalEducationAgencyReference).Append("\n");
            sb.Append("  ResidentSchoolReference: ").Append(ResidentSchoolReference).Append("\n");
            sb.Append("  ReportingSchoolReference: ").Append(ReportingSchoolReference).Append("\n");
            sb.Append("  ExpectedHighSchoolOfGraduationSchoolReference: ").Append(ExpectedHighSchoolOfGraduationSchoolReference).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // The class is a DataContract, so Newtonsoft.Json uses only the DataMember-marked
            // properties under their camelCase names. Null properties are dropped, so an object
            // built with only the two required references produces a JSON object with just those
            // two keys.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast turns null or any other type into null, and the typed overload returns
            // false for that.
            return this.Equals(input as NeStudentSchoolAssociationExtension);
        }

        /// <summary>
        /// Returns true if NeStudentSchoolAssociationExtension instances are equal
        /// </summary>
        /// <param name="input">Instance of NeStudentSchoolAssociationExtension to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NeStudentSchoolAssociationExtension input)
        {
            // A null argument is never equal. Two references to the same instance still go through
            // every field comparison.
            if (input == null)
                return false;

            // For each field, the == test accepts two nulls or equal values, and Equals is the
            // fallback when this side is non-null. Both NaN day counts fail == but pass
            // double.Equals, so they still compare equal. If either side is null and the other is
            // not, the field fails and the && chain stops early.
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
                    this.ResidentSchoolReference == input.ResidentSchoolReference ||
                    (this.ResidentSchoolReference != null &&
                    this.ResidentSchoolReference.Equals(input.ResidentSchoolReference))
                ) && 
                (
                    this.ReportingSchoolReference == input.ReportingSchoolReference ||
                    (this.ReportingSchoolReference != null &&
                    this.ReportingSchoolReference.Equals(input.ReportingSchoolReference))
                ) && 
                (
                    this.ExpectedHighSchoolOfGraduationSchoolReference == input.ExpectedHighSchoolOfGraduationSchoolReference ||
                    (this.ExpectedHighSchoolOfGraduationSchoolReference != null &&
                    this.ExpectedHighSchoolOfGraduationSchoolReference.Equals(input.ExpectedHighSchoolOfGraduationSchoolReference))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add steps may exceed int range, and unchecked lets them wrap
            // instead of throwing.
            unchecked // Overflow is fine, just wrap
            {
                // With the seed 41 and multiplier 59, an object whose fields are all null hashes
                // to exactly 41.
                var hashCode = 41;
                // Each non-null field folds in as hash*59 + fieldHash. With only
                // StudentDaysEnrolled set to a value whose hash is h, the result is 41*59 + h =
                // 2419 + h.
                if (this.StudentDaysEnrolled != null)
                    hashCode = hashCode * 59 + this.StudentDaysEnrolled.GetHashCode();
                // Null fields are skipped instead of adding zero, so two objects that differ only
                // in which field holds an equal value can collide. Equality still tells them
                // apart.
                if (this.ResidentLocalEducationAgencyReference != null)
                    hashCode = hashCode * 59 + this.ResidentLocalEducationAgencyReference.GetHashCode();
                // The order of these steps must match nothing else, but reordering changes every
                // stored hash value.
                if (this.ResidentSchoolReference != null)
                    hashCode = hashCode * 59 + this.ResidentSchoolReference.GetHashCode();
                // The reference types' own GetHashCode is used, so hash stability depends on those
                // objects not changing while this instance sits in a hash set or dictionary.
                if (this.ReportingSchoolReference != null)
                    hashCode = hashCode * 59 + this.ReportingSchoolReference.GetHashCode();
                // The last field follows the same fold as the ones before it.
                if (this.ExpectedHighSchoolOfGraduationSchoolReference != null)
                    hashCode = hashCode * 59 + this.ExpectedHighSchoolOfGraduationSchoolReference.GetHashCode();
                // The result is consistent with Equals only as long as the field types keep their
                // Equals and GetHashCode consistent.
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
            // No rule is checked here, so the result is always empty. Null required references,
            // such as those left by deserialization, and out-of-range day counts are not reported.
            yield break;
        }
    }
}
