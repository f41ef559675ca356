/*
 * Holds one English language proficiency assessment record: four optional descriptor strings and a
 * required school-year reference. The public constructor rejects a null reference, while Json.NET
 * builds instances through the protected constructor and then fills the DataMember properties.
 * Equals and GetHashCode both compare all five properties, so they stay consistent for use in sets
 * and dictionary keys. Validate checks only the length of the descriptor strings and is reached
 * through the IValidatableObject interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using MelbeLix.Sdk.v6.Models.Entities;
namespace MelbeLix.Sdk.v6.Models.Composites {
  [DataContract]
  public class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment : IEquatable<RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment>, IValidatableObject
  {
    /// <summary>
    /// Json.NET calls this parameterless constructor and then sets the properties one by one, so
    /// this path skips the null check on SchoolYearTypeReference that the public constructor
    /// enforces.
    /// </summary>
    [JsonConstructorAttribute]
    protected RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment() { }
    public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(String monitoredDescriptor = null, String participationDescriptor = null, String proficiencyDescriptor = null, String progressDescriptor = null, RalvoBexSchoolYearTypeReference schoolYearTypeReference = null)
    {
      // to ensure "schoolYearTypeReference" is required (not null)
      if (schoolYearTypeReference == null) {
        // The reference is checked before any property is assigned, so a failed call throws before
        // any descriptor value is set.
        throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment and cannot be null");
      } else {
        this.SchoolYearTypeReference = schoolYearTypeReference;
      }
      // The descriptors are stored as given; null is allowed, and because of
      // EmitDefaultValue=false a null descriptor is left out when the object is serialized.
      this.MonitoredDescriptor = monitoredDescriptor;
      this.ParticipationDescriptor = participationDescriptor;
      this.ProficiencyDescriptor = proficiencyDescriptor;
      this.ProgressDescriptor = progressDescriptor;
    }
    
    /// <summary>
    /// Gets or Sets MonitoredDescriptor
    /// </summary>
    [DataMember(Name="monitoredDescriptor", EmitDefaultValue=false)]
    public String MonitoredDescriptor { get; set; }

    /// <summary>
    /// Gets or Sets ParticipationDescriptor
    /// </summary>
    [DataMember(Name="participationDescriptor", EmitDefaultValue=false)]
    public String ParticipationDescriptor { get; set; }

    /// <summary>
    /// Gets or Sets ProficiencyDescriptor
    /// </summary>
    [DataMember(Name="proficiencyDescriptor", EmitDefaultValue=false)]
    public String ProficiencyDescriptor { get; set; }

    /// <summary>
    /// Gets or Sets ProgressDescriptor
    /// </summary>
    [DataMember(Name="progressDescriptor", EmitDefaultValue=false)]
    public String ProgressDescriptor { get; set; }

    /// <summary>
    /// Gets or Sets SchoolYearTypeReference
    /// </summary>
    [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
    public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
      // Appending a null property writes nothing, so a missing descriptor shows as an empty value
      // after its label rather than the word null.
      StringBuilder sb = new StringBuilder();
      sb.Append("class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment {\n");
      sb.Append("  MonitoredDescriptor: ").Append(MonitoredDescriptor).Append("\n");
      sb.Append("  ParticipationDescriptor: ").Append(ParticipationDescriptor).Append("\n");
      sb.Append("  ProficiencyDescriptor: ").Append(ProficiencyDescriptor).Append("\n");
      sb.Append("  ProgressDescriptor: ").Append(ProgressDescriptor).Append("\n");
      // The reference is written using its own ToString output, so its format depends on that
      // type.
      sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
      sb.Append("}\n");
      return sb.ToString();
    }
  
    /// <summary>
    /// Returns the JSON string presentation of the object
    /// </summary>
    /// <returns>JSON string presentation of the object</returns>
    public virtual string ToJson()
    {
      // Uses the DataMember names, so the JSON keys are camelCase such as monitoredDescriptor, and
      // null properties are omitted.
      return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// Returns true if objects are equal
    /// </summary>
    /// <param name="input">Object to be compared</param>
    /// <returns>Boolean</returns>
    public override bool Equals(object input)
    {
      // The as cast turns any object of another type into null, which the typed overload then
      // reports as not equal.
      return this.Equals(input as RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment);
    }

    /// <summary>
    /// Returns true if RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment instances are equal
    /// </summary>
    /// <param name="input">Instance of RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment to be compared</param>
    /// <returns>Boolean</returns>
    public bool Equals(RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment input)
    {
      // A null input is never equal, even though this instance exists.
      if (input == null)
        return false;

      // Each property matches if both sides are the same reference or both null via ==, or if the
      // left value is non-null and Equals the right one; string comparison here is ordinal and
      // case-sensitive, and the reference is compared with its own Equals.
      return 
        (
          this.MonitoredDescriptor == input.MonitoredDescriptor ||
          (this.MonitoredDescriptor != null &&
          this.MonitoredDescriptor.Equals(input.MonitoredDescriptor))
        ) && 
        (
          this.ParticipationDescriptor == input.ParticipationDescriptor ||
          (this.ParticipationDescriptor != null &&
          this.ParticipationDescriptor.Equals(input.ParticipationDescriptor))
        ) && 
        (
          this.ProficiencyDescriptor == input.ProficiencyDescriptor ||
          (this.ProficiencyDescriptor != null &&
          this.ProficiencyDescriptor.Equals(input.ProficiencyDescriptor))
        ) && 
        (
          this.ProgressDescriptor == input.ProgressDescriptor ||
          (this.ProgressDescriptor != null &&
          this.ProgressDescriptor.Equals(input.ProgressDescriptor))
        ) && 
        (
          this.SchoolYearTypeReference == input.SchoolYearTypeReference ||
          (this.SchoolYearTypeReference != null &&
          this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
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
        // Starts at 41 and for each non-null property multiplies by 59 and adds that property's
        // hash; with every property null the result is just 41, and with only MonitoredDescriptor
        // set it is 41 * 59 + that string's hash.
        int hashCode = 41;
        if (this.MonitoredDescriptor != null)
          hashCode = hashCode * 59 + this.MonitoredDescriptor.GetHashCode();
        if (this.ParticipationDescriptor != null)
          hashCode = hashCode * 59 + this.ParticipationDescriptor.GetHashCode();
        if (this.ProficiencyDescriptor != null)
          hashCode = hashCode * 59 + this.ProficiencyDescriptor.GetHashCode();
        if (this.ProgressDescriptor != null)
          hashCode = hashCode * 59 + this.ProgressDescriptor.GetHashCode();
        // Null properties are skipped rather than mixed in as zero, which keeps the result
        // consistent with Equals treating two nulls as equal.
        if (this.SchoolYearTypeReference != null)
          hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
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
      
      // MonitoredDescriptor (string) maxLength
      if(this.MonitoredDescriptor != null && this.MonitoredDescriptor.Length > 306)
      {
        // The check uses greater than 306, so a length of exactly 306 passes and 307 or more
        // yields this result; a null value is never reported.
        yield return new ValidationResult("Invalid value for MonitoredDescriptor, length must be less than 306.", new [] { "MonitoredDescriptor" });
      }

      // ParticipationDescriptor (string) maxLength
      if(this.ParticipationDescriptor != null && this.ParticipationDescriptor.Length > 306)
      {
        // Each rule yields its own result independently, so an instance with two over-long
        // descriptors produces two results, each naming its own property.
        yield return new ValidationResult("Invalid value for ParticipationDescriptor, length must be less than 306.", new [] { "ParticipationDescriptor" });
      }

      // ProficiencyDescriptor (string) maxLength
      if(this.ProficiencyDescriptor != null && this.ProficiencyDescriptor.Length > 306)
      {
        yield return new ValidationResult("Invalid value for ProficiencyDescriptor, length must be less than 306.", new [] { "ProficiencyDescriptor" });
      }

      // ProgressDescriptor (string) maxLength
      if(this.ProgressDescriptor != null && this.ProgressDescriptor.Length > 306)
      {
        // Validation is lazy: checks run only as the caller enumerates the results, and
        // SchoolYearTypeReference is not checked here at all.
        yield return new ValidationResult("Invalid value for ProgressDescriptor, length must be less than 306.", new [] { "ProgressDescriptor" });
      }

      // Ends the sequence; with no over-long descriptor the caller receives an empty result set,
      // meaning the object is valid.
      yield break;
    }
  }
}
