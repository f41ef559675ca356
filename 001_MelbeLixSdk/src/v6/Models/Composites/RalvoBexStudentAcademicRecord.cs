/*
 * Holds one student academic record as a serializable data model: four required descriptor and
 * reference values, plus optional credit totals, grade point figures, a projected graduation date
 * and nested lists of honors, diplomas, averages, recognitions and report cards. Records built in
 * code go through the public constructor, which rejects a null required value. JSON reading goes
 * through the protected constructor and fills properties by their DataMember names. ToJson writes
 * the record as indented JSON with Newtonsoft.Json, and Equals and GetHashCode walk the same
 * members in the same order. Validate reports string members that exceed their length limits.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json;
using RestSharp;

namespace MelbeLix.Sdk.v6.Models.Composites
{
/// <summary>
/// Marks the type for data-contract serialization, so only members carrying DataMember are written
/// and read, under the names those attributes give. IEquatable supplies member-wise comparison and
/// IValidatableObject supplies the length checks on string members.
/// </summary>
[DataContract]
public class RalvoBexStudentAcademicRecord : IEquatable<RalvoBexStudentAcademicRecord>, IValidatableObject
{
    /// <summary>
    /// Newtonsoft.Json uses this parameterless constructor when reading JSON and then sets
    /// properties by their DataMember names. The null checks of the public constructor do not run
    /// on that path, so a record read from JSON that omits a required value keeps null there. Being
    /// protected, it is out of reach of ordinary callers, who must go through the public
    /// constructor.
    /// </summary>
    [JsonConstructorAttribute]
    protected RalvoBexStudentAcademicRecord() { }
    /// <summary>
    /// Every parameter has a default, so callers can pass just the named arguments they need. The
    /// four required ones still throw when left at their null default: calling it with only id set
    /// fails at the termDescriptor check. Optional values, including lists, are stored as given. A
    /// list argument is kept by reference, so later changes the caller makes to that list show
    /// through the record.
    /// </summary>
    public RalvoBexStudentAcademicRecord(string id = default(string), string termDescriptor = default(string), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), List<RalvoBexStudentAcademicRecordAcademicHonor> academicHonors = default(List<RalvoBexStudentAcademicRecordAcademicHonor>), RalvoBexStudentAcademicRecordClassRanking classRanking = default(RalvoBexStudentAcademicRecordClassRanking), double? cumulativeAttemptedCreditConversion = default(double?), double? cumulativeAttemptedCredits = default(double?), string cumulativeAttemptedCreditTypeDescriptor = default(string), double? cumulativeEarnedCreditConversion = default(double?), double? cumulativeEarnedCredits = default(double?), string cumulativeEarnedCreditTypeDescriptor = default(string), double? cumulativeGradePointAverage = default(double?), double? cumulativeGradePointsEarned = default(double?), List<RalvoBexStudentAcademicRecordDiploma> diplomas = default(List<RalvoBexStudentAcademicRecordDiploma>), List<RalvoBexStudentAcademicRecordGradePointAverage> gradePointAverages = default(List<RalvoBexStudentAcademicRecordGradePointAverage>), string gradeValueQualifier = default(string), DateTime? projectedGraduationDate = default(DateTime?), List<RalvoBexStudentAcademicRecordRecognition> recognitions = default(List<RalvoBexStudentAcademicRecordRecognition>), List<RalvoBexStudentAcademicRecordReportCard> reportCards = default(List<RalvoBexStudentAcademicRecordReportCard>), double? sessionAttemptedCreditConversion = default(double?), double? sessionAttemptedCredits = default(double?), string sessionAttemptedCreditTypeDescriptor = default(string), double? sessionEarnedCreditConversion = default(double?), double? sessionEarnedCredits = default(double?), string sessionEarnedCreditTypeDescriptor = default(string), double? sessionGradePointAverage = default(double?), double? sessionGradePointsEarned = default(double?), string etag = default(string))
    {
      // Required checks run in parameter order and stop at the first null, so the exception names
      // only the first missing value even when several are null. An empty string is not null and
      // passes here.
      if (termDescriptor == null)
        throw new InvalidDataException("termDescriptor is a required property for RalvoBexStudentAcademicRecord and cannot be null");
      else
        TermDescriptor = termDescriptor;
      // The exception type is System.IO.InvalidDataException, not ArgumentNullException, so
      // handlers that catch only argument exceptions will not see it.
      if (educationOrganizationReference == null)
        throw new InvalidDataException("educationOrganizationReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
      else
        EducationOrganizationReference = educationOrganizationReference;
      if (schoolYearTypeReference == null)
        throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
      else
        SchoolYearTypeReference = schoolYearTypeReference;
      // Once this check passes, all four required values are set, but the setters are public, so
      // any of them can be set back to null after construction.
      if (studentReference == null)
        throw new InvalidDataException("studentReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
      else
        StudentReference = studentReference;
      // Optional members are taken without checks. A null leaves the member unset, and
      // EmitDefaultValue=false then keeps it out of serialized output.
      Id = id;
      AcademicHonors = academicHonors;
      // ClassRanking is a single nested object, unlike the list members, and compares through that
      // type's own Equals.
      ClassRanking = classRanking;
      // For the nullable doubles, null means not given and is left out of output, while 0 is a
      // real value. Since 0 differs from the null default of double?, it is still written.
      CumulativeAttemptedCreditConversion = cumulativeAttemptedCreditConversion;
      CumulativeAttemptedCredits = cumulativeAttemptedCredits;
      CumulativeAttemptedCreditTypeDescriptor = cumulativeAttemptedCreditTypeDescriptor;
      CumulativeEarnedCreditConversion = cumulativeEarnedCreditConversion;
      CumulativeEarnedCredits = cumulativeEarnedCredits;
      CumulativeEarnedCreditTypeDescriptor = cumulativeEarnedCreditTypeDescriptor;
      CumulativeGradePointAverage = cumulativeGradePointAverage;
      CumulativeGradePointsEarned = cumulativeGradePointsEarned;
      // Diplomas, GradePointAverages, Recognitions and ReportCards are nested lists. Null and an
      // empty list are different states, and Equals treats them as unequal.
      Diplomas = diplomas;
      GradePointAverages = gradePointAverages;
      GradeValueQualifier = gradeValueQualifier;
      // A null date stays null; no default date is filled in.
      ProjectedGraduationDate = projectedGraduationDate;
      Recognitions = recognitions;
      ReportCards = reportCards;
      SessionAttemptedCreditConversion = sessionAttemptedCreditConversion;
      SessionAttemptedCredits = sessionAttemptedCredits;
      SessionAttemptedCreditTypeDescriptor = sessionAttemptedCreditTypeDescriptor;
      SessionEarnedCreditConversion = sessionEarnedCreditConversion;
      SessionEarnedCredits = sessionEarnedCredits;
      SessionEarnedCreditTypeDescriptor = sessionEarnedCreditTypeDescriptor;
      SessionGradePointAverage = sessionGradePointAverage;
      SessionGradePointsEarned = sessionGradePointsEarned;
      // Etag is optional here and is written under the name _etag, unlike the plain camel-case
      // names of the other members.
      Etag = etag;
    }
    /// <summary>
    /// Id is not required by the constructor, so a record built in code can start without one.
    /// </summary>
    [DataMember(Name="id", EmitDefaultValue=false)]
    public string Id { get; set; }
    /// <summary>
    /// Required at construction; Validate allows at most 306 characters.
    /// </summary>
    [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
    public string TermDescriptor { get; set; }
    [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
    public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
    [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
    public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
    /// <summary>
    /// The three reference members hold nested objects whose equality and hashing come from their
    /// own types.
    /// </summary>
    [DataMember(Name="studentReference", EmitDefaultValue=false)]
    public RalvoBexStudentReference StudentReference { get; set; }
    /// <summary>
    /// Element order matters here: Equals compares this list with SequenceEqual, position by
    /// position.
    /// </summary>
    [DataMember(Name="academicHonors", EmitDefaultValue=false)]
    public List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors { get; set; }
    [DataMember(Name="classRanking", EmitDefaultValue=false)]
    public RalvoBexStudentAcademicRecordClassRanking ClassRanking { get; set; }
    [DataMember(Name="cumulativeAttemptedCreditConversion", EmitDefaultValue=false)]
    public double? CumulativeAttemptedCreditConversion { get; set; }
    [DataMember(Name="cumulativeAttemptedCredits", EmitDefaultValue=false)]
    public double? CumulativeAttemptedCredits { get; set; }
    /// <summary>
    /// The credit type descriptors share the 306-character limit checked in Validate.
    /// </summary>
    [DataMember(Name="cumulativeAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
    public string CumulativeAttemptedCreditTypeDescriptor { get; set; }
    [DataMember(Name="cumulativeEarnedCreditConversion", EmitDefaultValue=false)]
    public double? CumulativeEarnedCreditConversion { get; set; }
    [DataMember(Name="cumulativeEarnedCredits", EmitDefaultValue=false)]
    public double? CumulativeEarnedCredits { get; set; }
    [DataMember(Name="cumulativeEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
    public string CumulativeEarnedCreditTypeDescriptor { get; set; }
    [DataMember(Name="cumulativeGradePointAverage", EmitDefaultValue=false)]
    public double? CumulativeGradePointAverage { get; set; }
    [DataMember(Name="cumulativeGradePointsEarned", EmitDefaultValue=false)]
    public double? CumulativeGradePointsEarned { get; set; }
    [DataMember(Name="diplomas", EmitDefaultValue=false)]
    public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }
    [DataMember(Name="gradePointAverages", EmitDefaultValue=false)]
    public List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages { get; set; }
    /// <summary>
    /// GradeValueQualifier has the tighter limit of 80 characters in Validate.
    /// </summary>
    [DataMember(Name="gradeValueQualifier", EmitDefaultValue=false)]
    public string GradeValueQualifier { get; set; }
    /// <summary>
    /// SwaggerDateConverter, rather than Newtonsoft's default DateTime handling, controls how this
    /// date is read and written in JSON.
    /// </summary>
    [DataMember(Name="projectedGraduationDate", EmitDefaultValue=false)]
    [JsonConverter(typeof(SwaggerDateConverter))]
    public DateTime? ProjectedGraduationDate { get; set; }
    [DataMember(Name="recognitions", EmitDefaultValue=false)]
    public List<RalvoBexStudentAcademicRecordRecognition> Recognitions { get; set; }
    [DataMember(Name="reportCards", EmitDefaultValue=false)]
    public List<RalvoBexStudentAcademicRecordReportCard> ReportCards { get; set; }
    [DataMember(Name="sessionAttemptedCreditConversion", EmitDefaultValue=false)]
    public double? SessionAttemptedCreditConversion { get; set; }
    [DataMember(Name="sessionAttemptedCredits", EmitDefaultValue=false)]
    public double? SessionAttemptedCredits { get; set; }
    [DataMember(Name="sessionAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
    public string SessionAttemptedCreditTypeDescriptor { get; set; }
    [DataMember(Name="sessionEarnedCreditConversion", EmitDefaultValue=false)]
    public double? SessionEarnedCreditConversion { get; set; }
    [DataMember(Name="sessionEarnedCredits", EmitDefaultValue=false)]
    public double? SessionEarnedCredits { get; set; }
    [DataMember(Name="sessionEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
    public string SessionEarnedCreditTypeDescriptor { get; set; }
    [DataMember(Name="sessionGradePointAverage", EmitDefaultValue=false)]
    public double? SessionGradePointAverage { get; set; }
    [DataMember(Name="sessionGradePointsEarned", EmitDefaultValue=false)]
    public double? SessionGradePointsEarned { get; set; }

    /// <summary>
    /// The wire name carries a leading underscore, so a JSON property named etag without the
    /// underscore does not fill this member.
    /// </summary>
    [DataMember(Name="_etag", EmitDefaultValue=false)]
    public string Etag { get; set; }
    /// <summary>
    /// Builds a multi-line, readable dump, one "Name: value" line per member in declaration order.
    /// A null member prints nothing after its label. Lists print through their own ToString, which
    /// for List&lt;T&gt; gives the type name rather than the elements, so ToJson is the way to see
    /// their contents.
    /// </summary>
    public override string ToString()
    {
        // One StringBuilder collects all the member lines, so no new string is built for each
        // concatenation.
        StringBuilder sb = new StringBuilder();
        sb.Append("class RalvoBexStudentAcademicRecord {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  TermDescriptor: ").Append(TermDescriptor).Append("\n");
        sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
        sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
        sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
        sb.Append("  AcademicHonors: ").Append(AcademicHonors).Append("\n");
        sb.Append("  ClassRanking: ").Append(ClassRanking).Append("\n");
        // Nullable doubles go through Append(object) and format with the current culture, so 2.5
        // can print as 2,5 on systems that use a comma separator.
        sb.Append("  CumulativeAttemptedCreditConversion: ").Append(CumulativeAttemptedCreditConversion).Append("\n");
        sb.Append("  CumulativeAttemptedCredits: ").Append(CumulativeAttemptedCredits).Append("\n");
        sb.Append("  CumulativeAttemptedCreditTypeDescriptor: ").Append(CumulativeAttemptedCreditTypeDescriptor).Append("\n");
        sb.Append("  CumulativeEarnedCreditConversion: ").Append(CumulativeEarnedCreditConversion).Append("\n");
        sb.Append("  CumulativeEarnedCredits: ").Append(CumulativeEarnedCredits).Append("\n");
        sb.Append("  CumulativeEarnedCreditTypeDescriptor: ").Append(CumulativeEarnedCreditTypeDescriptor).Append("\n");
        sb.Append("  CumulativeGradePointAverage: ").Append(CumulativeGradePointAverage).Append("\n");
        sb.Append("  CumulativeGradePointsEarned: ").Append(CumulativeGradePointsEarned).Append("\n");
        sb.Append("  Diplomas: ").Append(Diplomas).Append("\n");
        sb.Append("  GradePointAverages: ").Append(GradePointAverages).Append("\n");
        sb.Append("  GradeValueQualifier: ").Append(GradeValueQualifier).Append("\n");
        // The date prints in DateTime's default current-culture format here, not in the format
        // SwaggerDateConverter uses for JSON.
        sb.Append("  ProjectedGraduationDate: ").Append(ProjectedGraduationDate).Append("\n");
        sb.Append("  Recognitions: ").Append(Recognitions).Append("\n");
        sb.Append("  ReportCards: ").Append(ReportCards).Append("\n");
        sb.Append("  SessionAttemptedCreditConversion: ").Append(SessionAttemptedCreditConversion).Append("\n");
        sb.Append("  SessionAttemptedCredits: ").Append(SessionAttemptedCredits).Append("\n");
        sb.Append("  SessionAttemptedCreditTypeDescriptor: ").Append(SessionAttemptedCreditTypeDescriptor).Append("\n");
        sb.Append("  SessionEarnedCreditConversion: ").Append(SessionEarnedCreditConversion).Append("\n");
        sb.Append("  SessionEarnedCredits: ").Append(SessionEarnedCredits).Append("\n");
        sb.Append("  SessionEarnedCreditTypeDescriptor: ").Append(SessionEarnedCreditTypeDescriptor).Append("\n");
        sb.Append("  SessionGradePointAverage: ").Append(SessionGradePointAverage).Append("\n");
        sb.Append("  SessionGradePointsEarned: ").Append(SessionGradePointsEarned).Append("\n");
        sb.Append("  Etag: ").Append(Etag).Append("\n");
        // Every line, this closing one included, ends in a newline, so the result always ends with
        // one.
        sb.Append("}\n");
        return sb.ToString();
    }
  
    /// <summary>
    /// Virtual so a subclass can change the JSON output. The result follows the DataMember names
    /// and omissions, indented for reading.
    /// </summary>
    public virtual string ToJson()
    {
        // No serializer settings are passed apart from indentation, so which members are left out
        // is decided by the DataMember attributes on each property.
        return JsonConvert.SerializeObject(this, Formatting.Indented);
    }

    /// <summary>
    /// A null argument, or an object the as cast cannot turn into this type, becomes null and so
    /// compares unequal.
    /// </summary>
    public override bool Equals(object input)
    {
        return this.Equals(input as RalvoBexStudentAcademicRecord);
    }

    /// <summary>
    /// Compares members pairwise and returns false at the first mismatch, because &amp;&amp;
    /// short-circuits. A scalar pair counts as equal when both sides are null or the same
    /// reference, or when this side is non-null and its Equals accepts the other side. A null on
    /// only one side therefore never matches.
    /// </summary>
    public bool Equals(RalvoBexStudentAcademicRecord input)
    {
        // input == null uses reference comparison, because the class defines no == operator of its
        // own.
        if (input == null)
            return false;

        // For double? members, == is false when both hold NaN, but the Equals branch then returns
        // true, so two records whose CumulativeGradePointAverage are both NaN still compare equal.
        // Strings compare ordinally and case-sensitively, so "A" and "a" differ. Lists match when
        // they are the same instance, or when both are non-null and SequenceEqual finds equal
        // elements in the same order. Two distinct empty lists are equal; an empty list and null
        // are not.
        return 
            (
                this.Id == input.Id ||
                (this.Id != null &&
                this.Id.Equals(input.Id))
            ) && 
            (
                this.TermDescriptor == input.TermDescriptor ||
                (this.TermDescriptor != null &&
                this.TermDescriptor.Equals(input.TermDescriptor))
            ) && 
            (
                this.EducationOrganizationReference == input.EducationOrganizationReference ||
                (this.EducationOrganizationReference != null &&
                this.EducationOrganizationReference.Equals(input.EducationOrganizationReference))
            ) && 
            (
                this.SchoolYearTypeReference == input.SchoolYearTypeReference ||
                (this.SchoolYearTypeReference != null &&
                this.SchoolYearTypeReference.Equals(input.SchoolYearTypeReference))
            ) && 
            (
                this.StudentReference == input.StudentReference ||
                (this.StudentReference != null &&
                this.StudentReference.Equals(input.StudentReference))
            ) && 
            (
                this.AcademicHonors == input.AcademicHonors ||
                this.AcademicHonors != null &&
                input.AcademicHonors != null &&
                this.AcademicHonors.SequenceEqual(input.AcademicHonors)
            ) && 
            (
                this.ClassRanking == input.ClassRanking ||
                (this.ClassRanking != null &&
                this.ClassRanking.Equals(input.ClassRanking))
            ) && 
            (
                this.CumulativeAttemptedCreditConversion == input.CumulativeAttemptedCreditConversion ||
                (this.CumulativeAttemptedCreditConversion != null &&
                this.CumulativeAttemptedCreditConversion.Equals(input.CumulativeAttemptedCreditConversion))
            ) && 
            (
                this.CumulativeAttemptedCredits == input.CumulativeAttemptedCredits ||
                (this.CumulativeAttemptedCredits != null &&
                this.CumulativeAttemptedCredits.Equals(input.CumulativeAttemptedCredits))
            ) && 
            (
                this.CumulativeAttemptedCreditTypeDescriptor == input.CumulativeAttemptedCreditTypeDescriptor ||
                (this.CumulativeAttemptedCreditTypeDescriptor != null &&
                this.CumulativeAttemptedCreditTypeDescriptor.Equals(input.CumulativeAttemptedCreditTypeDescriptor))
            ) && 
            (
                this.CumulativeEarnedCreditConversion == input.CumulativeEarnedCreditConversion ||
                (this.CumulativeEarnedCreditConversion != null &&
                this.CumulativeEarnedCreditConversion.Equals(input.CumulativeEarnedCreditConversion))
            ) && 
            (
                this.CumulativeEarnedCredits == input.CumulativeEarnedCredits ||
                (this.CumulativeEarnedCredits != null &&
                this.CumulativeEarnedCredits.Equals(input.CumulativeEarnedCredits))
            ) && 
            (
                this.CumulativeEarnedCreditTypeDescriptor == input.CumulativeEarnedCreditTypeDescriptor ||
                (this.CumulativeEarnedCreditTypeDescriptor != null &&
                this.CumulativeEarnedCreditTypeDescriptor.Equals(input.CumulativeEarnedCreditTypeDescriptor))
            ) && 
            (
                this.CumulativeGradePointAverage == input.CumulativeGradePointAverage ||
                (this.CumulativeGradePointAverage != null &&
                this.CumulativeGradePointAverage.Equals(input.CumulativeGradePointAverage))
            ) && 
            (
                this.CumulativeGradePointsEarned == input.CumulativeGradePointsEarned ||
                (this.CumulativeGradePointsEarned != null &&
                this.CumulativeGradePointsEarned.Equals(input.CumulativeGradePointsEarned))
            ) && 
            (
                this.Diplomas == input.Diplomas ||
                this.Diplomas != null &&
                input.Diplomas != null &&
                this.Diplomas.SequenceEqual(input.Diplomas)
            ) && 
            (
                this.GradePointAverages == input.GradePointAverages ||
                this.GradePointAverages != null &&
                input.GradePointAverages != null &&
                this.GradePointAverages.SequenceEqual(input.GradePointAverages)
            ) && 
            (
                this.GradeValueQualifier == input.GradeValueQualifier ||
                (this.GradeValueQualifier != null &&
                this.GradeValueQualifier.Equals(input.GradeValueQualifier))
            ) && 
            (
                this.ProjectedGraduationDate == input.ProjectedGraduationDate ||
                (this.ProjectedGraduationDate != null &&
                this.ProjectedGraduationDate.Equals(input.ProjectedGraduationDate))
            ) && 
            (
                this.Recognitions == input.Recognitions ||
                this.Recognitions != null &&
                input.Recognitions != null &&
                this.Recognitions.SequenceEqual(input.Recognitions)
            ) && 
            (
                this.ReportCards == input.ReportCards ||
                this.ReportCards != null &&
                input.ReportCards != null &&
                this.ReportCards.SequenceEqual(input.ReportCards)
            ) && 
            (
                this.SessionAttemptedCreditConversion == input.SessionAttemptedCreditConversion ||
                (this.SessionAttemptedCreditConversion != null &&
                this.SessionAttemptedCreditConversion.Equals(input.SessionAttemptedCreditConversion))
            ) && 
            (
                this.SessionAttemptedCredits == input.SessionAttemptedCredits ||
                (this.SessionAttemptedCredits != null &&
                this.SessionAttemptedCredits.Equals(input.SessionAttemptedCredits))
            ) && 
            (
                this.SessionAttemptedCreditTypeDescriptor == input.SessionAttemptedCreditTypeDescriptor ||
                (this.SessionAttemptedCreditTypeDescriptor != null &&
                this.SessionAttemptedCreditTypeDescriptor.Equals(input.SessionAttemptedCreditTypeDescriptor))
            ) && 
            (
                this.SessionEarnedCreditConversion == input.SessionEarnedCreditConversion ||
                (this.SessionEarnedCreditConversion != null &&
                this.SessionEarnedCreditConversion.Equals(input.SessionEarnedCreditConversion))
            ) && 
            (
                this.SessionEarnedCredits == input.SessionEarnedCredits ||
                (this.SessionEarnedCredits != null &&
                this.SessionEarnedCredits.Equals(input.SessionEarnedCredits))
            ) && 
            (
                this.SessionEarnedCreditTypeDescriptor == input.SessionEarnedCreditTypeDescriptor ||
                (this.SessionEarnedCreditTypeDescriptor != null &&
                this.SessionEarnedCreditTypeDescriptor.Equals(input.SessionEarnedCreditTypeDescriptor))
            ) && 
            (
                this.SessionGradePointAverage == input.SessionGradePointAverage ||
                (this.SessionGradePointAverage != null &&
                this.SessionGradePointAverage.Equals(input.SessionGradePointAverage))
            ) && 
            (
                this.SessionGradePointsEarned == input.SessionGradePointsEarned ||
                (this.SessionGradePointsEarned != null &&
                this.SessionGradePointsEarned.Equals(input.SessionGradePointsEarned))
            ) && 
            (
                this.Etag == input.Etag ||
                (this.Etag != null &&
                this.Etag.Equals(input.Etag))
            );
    }

    /// <summary>
    /// Folds in the hash of each non-null member, in the same order Equals uses, as hash * 59 +
    /// memberHash starting from 41. A null member is skipped rather than adding a constant.
    /// Example: if only TermDescriptor is non-null and its hash is h, the result is 41 * 59 + h =
    /// 2419 + h.
    /// </summary>
    public override int GetHashCode()
    {
        // unchecked lets the repeated multiply and add wrap around on overflow instead of
        // throwing, even in a build with overflow checking turned on.
        unchecked 
        {
            // Seed and multiplier are fixed. Changing them changes every hash value but not which
            // records are equal.
            int hashCode = 41;
            // String hash codes are not guaranteed to be stable across processes, so the result is
            // meant for in-memory lookups, not for storing.
            if (this.Id != null)
                hashCode = hashCode * 59 + this.Id.GetHashCode();
            if (this.TermDescriptor != null)
                hashCode = hashCode * 59 + this.TermDescriptor.GetHashCode();
            if (this.EducationOrganizationReference != null)
                hashCode = hashCode * 59 + this.EducationOrganizationReference.GetHashCode();
            if (this.SchoolYearTypeReference != null)
                hashCode = hashCode * 59 + this.SchoolYearTypeReference.GetHashCode();
            if (this.StudentReference != null)
                hashCode = hashCode * 59 + this.StudentReference.GetHashCode();
            if (this.AcademicHonors != null)
                hashCode = hashCode * 59 + this.AcademicHonors.GetHashCode();
            if (this.ClassRanking != null)
                hashCode = hashCode * 59 + this.ClassRanking.GetHashCode();
            if (this.CumulativeAttemptedCreditConversion != null)
                hashCode = hashCode * 59 + this.CumulativeAttemptedCreditConversion.GetHashCode();
            if (this.CumulativeAttemptedCredits != null)
                hashCode = hashCode * 59 + this.CumulativeAttemptedCredits.GetHashCode();
            if (this.CumulativeAttemptedCreditTypeDescriptor != null)
                hashCode = hashCode * 59 + this.CumulativeAttemptedCreditTypeDescriptor.GetHashCode();
            if (this.CumulativeEarnedCreditConversion != null)
                hashCode = hashCode * 59 + this.CumulativeEarnedCreditConversion.GetHashCode();
            if (this.CumulativeEarnedCredits != null)
                hashCode = hashCode * 59 + this.CumulativeEarnedCredits.GetHashCode();
            if (this.CumulativeEarnedCreditTypeDescriptor != null)
                hashCode = hashCode * 59 + this.CumulativeEarnedCreditTypeDescriptor.GetHashCode();
            if (this.CumulativeGradePointAverage != null)
                hashCode = hashCode * 59 + this.CumulativeGradePointAverage.GetHashCode();
            if (this.CumulativeGradePointsEarned != null)
                hashCode = hashCode * 59 + this.CumulativeGradePointsEarned.GetHashCode();
            if (this.Diplomas != null)
                hashCode = hashCode * 59 + this.Diplomas.GetHashCode();
            if (this.GradePointAverages != null)
                hashCode = hashCode * 59 + this.GradePointAverages.GetHashCode();
            if (this.GradeValueQualifier != null)
                hashCode = hashCode * 59 + this.GradeValueQualifier.GetHashCode();
            // A nullable value contributes the hash of its underlying value once it is non-null.
            if (this.ProjectedGraduationDate != null)
                hashCode = hashCode * 59 + this.ProjectedGraduationDate.GetHashCode();
            if (this.Recognitions != null)
                hashCode = hashCode * 59 + this.Recognitions.GetHashCode();
            if (this.ReportCards != null)
                hashCode = hashCode * 59 + this.ReportCards.GetHashCode();
            if (this.SessionAttemptedCreditConversion != null)
                hashCode = hashCode * 59 + this.SessionAttemptedCreditConversion.GetHashCode();
            if (this.SessionAttemptedCredits != null)
                hashCode = hashCode * 59 + this.SessionAttemptedCredits.GetHashCode();
            if (this.SessionAttemptedCreditTypeDescriptor != null)
                hashCode = hashCode * 59 + this.SessionAttemptedCreditTypeDescriptor.GetHashCode();
            if (this.SessionEarnedCreditConversion != null)
                hashCode = hashCode * 59 + this.SessionEarnedCreditConversion.GetHashCode();
            if (this.SessionEarnedCredits != null)
                hashCode = hashCode * 59 + this.SessionEarnedCredits.GetHashCode();
            if (this.SessionEarnedCreditTypeDescriptor != null)
                hashCode = hashCode * 59 + this.SessionEarnedCreditTypeDescriptor.GetHashCode();
            if (this.SessionGradePointAverage != null)
                hashCode = hashCode * 59 + this.SessionGradePointAverage.GetHashCode();
            if (this.SessionGradePointsEarned != null)
                hashCode = hashCode * 59 + this.SessionGradePointsEarned.GetHashCode();
            if (this.Etag != null)
                hashCode = hashCode * 59 + this.Etag.GetHashCode();
            // Mutable members feed this hash. Changing any of them after the record is stored in a
            // hash set or used as a dictionary key leaves it filed under its old hash.
            return hashCode;
        }
    }

        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IValidatableObject
        /// reference, for example by Validator in System.ComponentModel.DataAnnotations. As an
        /// iterator, no check runs until the caller enumerates. Each over-long member yields its
        /// own ValidationResult naming that member, so several results can come back together. Null
        /// strings are skipped, and required values are not checked here for presence.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // TermDescriptor (string) maxLength
            if(this.TermDescriptor != null && this.TermDescriptor.Length > 306)
            {
                // The test is Length > 306, so exactly 306 characters passes and 307 yields this
                // result.
                yield return new ValidationResult("Invalid value for TermDescriptor, length must be less than 306.", new [] { "TermDescriptor" });
            }

            // CumulativeAttemptedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeAttemptedCreditTypeDescriptor != null && this.CumulativeAttemptedCreditTypeDescriptor.Length > 306)
            {
                // Same 306 bound as TermDescriptor; a null descriptor yields nothing.
                yield return new ValidationResult("Invalid value for CumulativeAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeAttemptedCreditTypeDescriptor" });
            }

            // CumulativeEarnedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeEarnedCreditTypeDescriptor != null && this.CumulativeEarnedCreditTypeDescriptor.Length > 306)
            {
                // Earned and attempted cumulative descriptors are checked separately, so both can
                // fail in one pass.
                yield return new ValidationResult("Invalid value for CumulativeEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeEarnedCreditTypeDescriptor" });
            }

            // GradeValueQualifier (string) maxLength
            if(this.GradeValueQualifier != null && this.GradeValueQualifier.Length > 80)
            {
                // Here the bound is 80: an 80-character qualifier passes and an 81-character one
                // fails.
                yield return new ValidationResult("Invalid value for GradeValueQualifier, length must be less than 80.", new [] { "GradeValueQualifier" });
            }

            // SessionAttemptedCreditTypeDescriptor (string) maxLength
            if(this.SessionAttemptedCreditTypeDescriptor != null && this.SessionAttemptedCreditTypeDescriptor.Length > 306)
            {
                // Session credit type descriptors use the same 306 bound as the cumulative ones.
                yield return new ValidationResult("Invalid value for SessionAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionAttemptedCreditTypeDescriptor" });
            }

            // SessionEarnedCreditTypeDescriptor (string) maxLength
            if(this.SessionEarnedCreditTypeDescriptor != null && this.SessionEarnedCreditTypeDescriptor.Length > 306)
            {
                // Last of the six checks; every check runs whatever the earlier ones found.
                yield return new ValidationResult("Invalid value for SessionEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionEarnedCreditTypeDescriptor" });
            }

            // Ends the sequence after the last check, so a record within every limit enumerates as
            // empty.
            yield break;
        }
    }

}
