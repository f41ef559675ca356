/*
 * Holds one student transportation record as a data model that is serialized to and from JSON
 * through Newtonsoft.Json, using the DataMember names. Callers build an instance with the public
 * constructor, which requires the student and education organization references. The deserializer
 * instead uses the protected parameterless constructor and then fills the properties. Equals and
 * GetHashCode compare the same nine properties, so equal instances hash alike and can serve as
 * dictionary keys or set members. Length limits on three descriptor and text fields are checked
 * only when the instance is validated through IValidatableObject, and never in the constructor or
 * setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.Models.Resources;

/// <summary>
/// Every property is a public read-write auto-property, so the null checks the constructor makes
/// stay true only until a caller sets a reference back to null. The validation at the end of the
/// class reports strings over their limit, for example a SpecialAccomodationRequirements of 1025
/// characters, but 1024 passes; each check is separate, so one call can yield up to three results.
/// </summary>
[DataContract]
public class
    RalvoBexStudentTransportation : IEquatable<RalvoBexStudentTransportation>, IValidatableObject
{
    /// <summary>
    /// Newtonsoft.Json calls this constructor during deserialization and then assigns properties
    /// from the JSON, so no required-field check runs. A payload lacking studentReference gives an
    /// instance whose StudentReference is null, which the public constructor would have rejected.
    /// </summary>
    [JsonConstructorAttribute]
    protected RalvoBexStudentTransportation()
    {
    }

    
    /// <summary>
    /// Every parameter is optional in the signature, yet leaving out either of the two reference
    /// arguments still throws, so callers must pass both of them. Etag and LastModifiedDate are
    /// accepted here so a record read back from a server can be rebuilt with its version data.
    /// </summary>
    public RalvoBexStudentTransportation(string id = null, RalvoBexStudentReference studentReference = null,
        RalvoBexEducationOrganizationReference transportationEducationOrganizationReference = null,
        string specialAccomodationRequirements = null,
        RalvoBexStudentTransportationStudentBusDetails studentBusDetails = null,
        string transportationPublicExpenseEligibilityTypeDescriptor = null,
        string transportationTypeDescriptor = null, string etag = null, DateTime? lastModifiedDate = null)
    {
        // Each required reference is checked before it is stored. A null one throws
        // InvalidDataException and no instance is created, so no caller ever sees a half-built
        // object from this constructor.
        if (studentReference == null)
            throw new InvalidDataException(
                "studentReference is a required property for RalvoBexStudentTransportation and cannot be null");
        StudentReference = studentReference;
        if (transportationEducationOrganizationReference == null)
            throw new InvalidDataException(
                "transportationEducationOrganizationReference is a required property for RalvoBexStudentTransportation and cannot be null");
        TransportationEducationOrganizationReference = transportationEducationOrganizationReference;
        // The remaining values are stored as given with no checking, so strings longer than the
        // limits are accepted here and only reported later by validation.
        Id = id;
        SpecialAccomodationRequirements = specialAccomodationRequirements;
        StudentBusDetails = studentBusDetails;
        TransportationPublicExpenseEligibilityTypeDescriptor = transportationPublicExpenseEligibilityTypeDescriptor;
        TransportationTypeDescriptor = transportationTypeDescriptor;
        Etag = etag;
        LastModifiedDate = lastModifiedDate;
    }


    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [DataMember(Name = "id", EmitDefaultValue = false)]
    public string Id { get; set; }

    /// <summary>
    /// Gets or Sets StudentReference
    /// </summary>
    [DataMember(Name = "studentReference", EmitDefaultValue = false)]
    public RalvoBexStudentReference StudentReference { get; set; }

    /// <summary>
    /// Gets or Sets TransportationEducationOrganizationReference
    /// </summary>
    [DataMember(Name = "transportationEducationOrganizationReference", EmitDefaultValue = false)]
    public RalvoBexEducationOrganizationReference TransportationEducationOrganizationReference { get; set; }

    /// <summary>
    /// Gets or Sets SpecialAccomodationRequirements
    /// </summary>
    [DataMember(Name = "specialAccomodationRequirements", EmitDefaultValue = false)]
    public string SpecialAccomodationRequirements { get; set; }

    /// <summary>
    /// Gets or Sets StudentBusDetails
    /// </summary>
    [DataMember(Name = "studentBusDetails", EmitDefaultValue = false)]
    public RalvoBexStudentTransportationStudentBusDetails StudentBusDetails { get; set; }

    /// <summary>
    /// Gets or Sets TransportationPublicExpenseEligibilityTypeDescriptor
    /// </summary>
    [DataMember(Name = "transportationPublicExpenseEligibilityTypeDescriptor", EmitDefaultValue = false)]
    public string TransportationPublicExpenseEligibilityTypeDescriptor { get; set; }

    /// <summary>
    /// Gets or Sets TransportationTypeDescriptor
    /// </summary>
    [DataMember(Name = "transportationTypeDescriptor", EmitDefaultValue = false)]
    public string TransportationTypeDescriptor { get; set; }

    /// <summary>
    /// A unique alphanumeric code assigned to a change version of the resource.
    /// </summary>
    /// <value>A unique alphanumeric code assigned to a change version of the resource.</value>
    [DataMember(Name = "_etag", EmitDefaultValue = false)]
    public string Etag { get; set; }

    /// <summary>
    /// Gets the last modified date for the resource
    /// </summary>
    /// <value>Gets the last modified date for the resource</value>
    [DataMember(Name = "_lastModifiedDate", EmitDefaultValue = false)]
    public DateTime? LastModifiedDate { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Builds a multi-line debug dump with one indented line per property. The layout is for
        // people to read and is not meant to be parsed.
        var sb = new StringBuilder();
        sb.Append("class RalvoBexStudentTransportation {\n");
        // A null property appends nothing, so an unset Id prints as "  Id: " with nothing after
        // the label. Nested reference objects print through their own ToString.
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
        sb.Append("  TransportationEducationOrganizationReference: ")
            .Append(TransportationEducationOrganizationReference).Append("\n");
        sb.Append("  SpecialAccomodationRequirements: ").Append(SpecialAccomodationRequirements).Append("\n");
        sb.Append("  StudentBusDetails: ").Append(StudentBusDetails).Append("\n");
        sb.Append("  TransportationPublicExpenseEligibilityTypeDescriptor: ")
            .Append(TransportationPublicExpenseEligibilityTypeDescriptor).Append("\n");
        sb.Append("  TransportationTypeDescriptor: ").Append(TransportationTypeDescriptor).Append("\n");
        sb.Append("  Etag: ").Append(Etag).Append("\n");
        // A nullable DateTime with a value is formatted by DateTime.ToString under the current
        // culture, so this line can differ between machines; a null value prints nothing after the
        // label.
        sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// Returns the JSON string presentation of the object
    /// </summary>
    /// <returns>JSON string presentation of the object</returns>
    public virtual string ToJson()
    {
        // Serializes the whole instance with indentation through the same attribute mapping used
        // for deserialization. Subclasses may override this method.
        return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)
    {
        // Any object that is not of this type becomes null through the as cast, so the typed
        // overload returns false for it instead of throwing.
        return Equals(input as RalvoBexStudentTransportation);
    }

    /// <summary>
    /// Returns true if RalvoBexStudentTransportation instances are equal
    /// </summary>
    /// <param name="input">Instance of RalvoBexStudentTransportation to be compared</param>
    /// <returns>Boolean</returns>
    public bool Equals(RalvoBexStudentTransportation input)
    {
        // A null argument is never equal, even when every property of this instance is null.
        if (input == null)
            return false;

        // Each property is compared in two steps. First comes ==, which is value equality for
        // strings and nullable dates, reference equality for the nested objects unless their types
        // overload it, and true when both sides are null. Failing that, Equals is called, but only
        // when this side is non-null. So null against null matches, while null against a value
        // fails at once.
        return
            (
                Id == input.Id ||
                (Id != null &&
                 Id.Equals(input.Id))
            ) &&
            (
                StudentReference == input.StudentReference ||
                (StudentReference != null &&
                 StudentReference.Equals(input.StudentReference))
            ) &&
            (
                TransportationEducationOrganizationReference == input.TransportationEducationOrganizationReference ||
                (TransportationEducationOrganizationReference != null &&
                 TransportationEducationOrganizationReference.Equals(input
                     .TransportationEducationOrganizationReference))
            ) &&
            (
                SpecialAccomodationRequirements == input.SpecialAccomodationRequirements ||
                (SpecialAccomodationRequirements != null &&
                 SpecialAccomodationRequirements.Equals(input.SpecialAccomodationRequirements))
            ) &&
            (
                StudentBusDetails == input.StudentBusDetails ||
                (StudentBusDetails != null &&
                 StudentBusDetails.Equals(input.StudentBusDetails))
            ) &&
            (
                TransportationPublicExpenseEligibilityTypeDescriptor ==
                input.TransportationPublicExpenseEligibilityTypeDescriptor ||
                (TransportationPublicExpenseEligibilityTypeDescriptor != null &&
                 TransportationPublicExpenseEligibilityTypeDescriptor.Equals(input
                     .TransportationPublicExpenseEligibilityTypeDescriptor))
            ) &&
            (
                TransportationTypeDescriptor == input.TransportationTypeDescriptor ||
                (TransportationTypeDescriptor != null &&
                 TransportationTypeDescriptor.Equals(input.TransportationTypeDescriptor))
            ) &&
            (
                Etag == input.Etag ||
                (Etag != null &&
                 Etag.Equals(input.Etag))
            ) &&
            (
                LastModifiedDate == input.LastModifiedDate ||
                (LastModifiedDate != null &&
                 LastModifiedDate.Equals(input.LastModifiedDate))
            );
    }

    /// <summary>
    /// Gets the hash code
    /// </summary>
    /// <returns>Hash code</returns>
    public override int GetHashCode()
    {
        // Arithmetic wraps on overflow here instead of throwing, because repeated multiplication
        // by 59 soon passes int.MaxValue.
        unchecked // Overflow is fine, just wrap
        {
            // The hash starts at 41, and each non-null property then multiplies the running value
            // by 59 and adds its own hash. The properties are taken in declaration order, so the
            // same values placed in different fields still hash differently.
            var hashCode = 41;
            // Null properties are skipped, not hashed as zero. An instance with only Id set hashes
            // to 41 * 59 + Id.GetHashCode(), which is 2419 plus the string hash, and one with
            // every property null hashes to 41.
            if (Id != null)
                hashCode = hashCode * 59 + Id.GetHashCode();
            if (StudentReference != null)
                hashCode = hashCode * 59 + StudentReference.GetHashCode();
            if (TransportationEducationOrganizationReference != null)
                hashCode = hashCode * 59 + TransportationEducationOrganizationReference.GetHashCode();
            if (SpecialAccomodationRequirements != null)
                hashCode = hashCode * 59 + SpecialAccomodationRequirements.GetHashCode();
            if (StudentBusDetails != null)
                hashCode = hashCode * 59 + StudentBusDetails.GetHashCode();
            if (TransportationPublicExpenseEligibilityTypeDescriptor != null)
                hashCode = hashCode * 59 + TransportationPublicExpenseEligibilityTypeDescriptor.GetHashCode();
            if (TransportationTypeDescriptor != null)
                hashCode = hashCode * 59 + TransportationTypeDescriptor.GetHashCode();
            if (Etag != null)
                hashCode = hashCode * 59 + Etag.GetHashCode();
            // The nullable date is hashed through its boxed value only when it is present. This
            // matches Equals, so two instances with equal dates, or with both dates null, agree
            // here too.
            if (LastModifiedDate != null)
                hashCode = hashCode * 59 + LastModifiedDate.GetHashCode();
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
        // SpecialAccomodationRequirements (string) maxLength
        if (SpecialAccomodationRequirements != null && SpecialAccomodationRequirements.Length > 1024)
            yield return new ValidationResult(
                "Invalid value for SpecialAccomodationRequirements, length must be less than 1024.",
                new[] { "SpecialAccomodationRequirements" });

        // TransportationPublicExpenseEligibilityTypeDescriptor (string) maxLength
        if (TransportationPublicExpenseEligibilityTypeDescriptor != null &&
            TransportationPublicExpenseEligibilityTypeDescriptor.Length > 306)
            yield return new ValidationResult(
                "Invalid value for TransportationPublicExpenseEligibilityTypeDescriptor, length must be less than 306.",
                new[] { "TransportationPublicExpenseEligibilityTypeDescriptor" });

        // TransportationTypeDescriptor (string) maxLength
        if (TransportationTypeDescriptor != null && TransportationTypeDescriptor.Length > 306)
            yield return new ValidationResult(
                "Invalid value for TransportationTypeDescriptor, length must be less than 306.",
                new[] { "TransportationTypeDescriptor" });
    }
}
