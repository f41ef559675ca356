using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RalvoBex.OdsApi.Client;

namespace RalvoBex.OdsApi.Model
{
    /// <summary>
    /// Represents the academic record of a student for a given school year and term.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentAcademicRecord :  IEquatable<RalvoBexStudentAcademicRecord>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecord" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        protected RalvoBexStudentAcademicRecord() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecord" /> class.
        /// </summary>
        /// <param name="id">The unique identifier of the resource.</param>
        /// <param name="termDescriptor">The term for which the student has an academic record for this school year.</param>
        /// <param name="educationOrganizationReference">educationOrganizationReference (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="academicHonors">An unordered collection of studentAcademicRecordAcademicHonors.</param>
        /// <param name="classRanking">classRanking.</param>
        /// <param name="cumulativeAttemptedCreditConversion">A number converted from the term cumulative attemptedCredits. For GPA calculation, it is used to convert the cumulative attemptedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation..</param>
        /// <param name="cumulativeAttemptedCredits">The total cumulative credits/clock hours/CEUs that a student has attempted at the time of this academic record..</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">The unit of credit for the cumulative attempted credits.</param>
        /// <param name="cumulativeEarnedCreditConversion">A number converted from the term cumulative earnedCredits. For GPA calculation, it is used to convert the cumulative earnedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation..</param>
        /// <param name="cumulativeEarnedCredits">The total cumulative credits/clock hours/CEUs that a student has earned from the beginning of their academic record to the time of this academic record..</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">The unit of credit for the cumulative earned credits.</param>
        /// <param name="cumulativeGradePointAverage">The cumulative grade point average for all courses taken.</param>
        /// <param name="cumulativeGradePointsEarned">The grade points that have been earned for the courses taken, which is equal to the cumulative earnedCreditConverstion * cumulativeGradePointAverage up to the current academic record..</param>
        /// <param name="diplomas">An unordered collection of studentAcademicRecordDiplomas.</param>
        /// <param name="gradePointAverages">An unordered collection of studentAcademicRecordGradePointAverages.</param>
        /// <param name="gradeValueQualifier">The type of value that the student's grade represents, such as a percentage or descriptor..</param>
        /// <param name="projectedGraduationDate">The date that the student is projected to graduate.</param>
        /// <param name="recognitions">An unordered collection of studentAcademicRecordRecognitions.</param>
        /// <param name="reportCards">An unordered collection of studentAcademicRecordReportCards.</param>
        /// <param name="sessionAttemptedCreditConversion">The conversion units of the session attemptedCredits. For example, contact hours are represented as CEU credits. 1 CEU = 10 contact hours. A session attemptedCredit of 3 contact hours would be 0.3 CEU..</param>
        /// <param name="sessionAttemptedCredits">The total number of credits a student has attempted for a given session..</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">The unit of credit for the session attempted credits.</param>
        /// <param name="sessionEarnedCreditConversion">The conversion units of the session earnedCredits. For example, contact hours are represented as CEU credits. 1 CEU = 10 contact hours. A session earnedCredit of 3 contact hours would be 0.3 CEU..</param>
        /// <param name="sessionEarnedCredits">The total number of credits a student has earned for a given session..</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">The unit of credit for the session earned credits.</param>
        /// <param name="sessionGradePointAverage">The grade point average for the courses taken during the session.</param>
        /// <param name="sessionGradePointsEarned">The grade points that have been earned for the session, which is equal to the sessionEarnedCreditConverstion * sessionGradePointAverage.</param>
        /// <param name="etag">A unique system-generated value that identifies the version of the resource..</param>
        /// <param name="ext">A value of \&quot;true\&quot; indicates that one or more extensions exist for the resource. .</param>
        public RalvoBexStudentAcademicRecord(string id = default(string), string termDescriptor = default(string), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), List<RalvoBexStudentAcademicRecordAcademicHonor> academicHonors = default(List<RalvoBexStudentAcademicRecordAcademicHonor>), RalvoBexStudentAcademicRecordClassRanking classRanking = default(RalvoBexStudentAcademicRecordClassRanking), double? cumulativeAttemptedCreditConversion = default(double?), double? cumulativeAttemptedCredits = default(double?), string cumulativeAttemptedCreditTypeDescriptor = default(string), double? cumulativeEarnedCreditConversion = default(double?), double? cumulativeEarnedCredits = default(double?), string cumulativeEarnedCreditTypeDescriptor = default(string), double? cumulativeGradePointAverage = default(double?), double? cumulativeGradePointsEarned = default(double?), List<RalvoBexStudentAcademicRecordDiploma> diplomas = default(List<RalvoBexStudentAcademicRecordDiploma>), List<RalvoBexStudentAcademicRecordGradePointAverage> gradePointAverages = default(List<RalvoBexStudentAcademicRecordGradePointAverage>), string gradeValueQualifier = default(string), DateTime? projectedGraduationDate = default(DateTime?), List<RalvoBexStudentAcademicRecordRecognition> recognitions = default(List<RalvoBexStudentAcademicRecordRecognition>), List<RalvoBexStudentAcademicRecordReportCard> reportCards = default(List<RalvoBexStudentAcademicRecordReportCard>), double? sessionAttemptedCreditConversion = default(double?), double? sessionAttemptedCredits = default(double?), string sessionAttemptedCreditTypeDescriptor = default(string), double? sessionEarnedCreditConversion = default(double?), double? sessionEarnedCredits = default(double?), string sessionEarnedCreditTypeDescriptor = default(string), double? sessionGradePointAverage = default(double?), double? sessionGradePointsEarned = default(double?), string etag = default(string), Object ext = default(Object))
        {
            // to ensure "termDescriptor" is required (not null)
            if (termDescriptor == null)
            {
                // Only these four values are checked at construction; the protected parameterless
                // constructor used by the JSON deserializer skips these checks, so a deserialized
                // record can still have them null.
                throw new InvalidDataException("termDescriptor is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                // This throws InvalidDataException rather than ArgumentNullException, so callers
                // catching argument errors will not catch it.
                this.TermDescriptor = termDescriptor;
            }
            // to ensure "educationOrganizationReference" is required (not null)
            if (educationOrganizationReference == null)
            {
                throw new InvalidDataException("educationOrganizationReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                this.EducationOrganizationReference = educationOrganizationReference;
            }
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null)
            {
                throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                throw new InvalidDataException("studentReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                this.StudentReference = studentReference;
            }
            // The remaining fields are optional and are stored as given, including null, with no
            // copying of the lists, so the caller and the record share the same list instances.
            this.Id = id;
            this.AcademicHonors = academicHonors;
            this.ClassRanking = classRanking;
            this.CumulativeAttemptedCreditConversion = cumulativeAttemptedCreditConversion;
            this.CumulativeAttemptedCredits = cumulativeAttemptedCredits;
            this.CumulativeAttemptedCreditTypeDescriptor = cumulativeAttemptedCreditTypeDescriptor;
            this.CumulativeEarnedCreditConversion = cumulativeEarnedCreditConversion;
            this.CumulativeEarnedCredits = cumulativeEarnedCredits;
            this.CumulativeEarnedCreditTypeDescriptor = cumulativeEarnedCreditTypeDescriptor;
            this.CumulativeGradePointAverage = cumulativeGradePointAverage;
            this.CumulativeGradePointsEarned = cumulativeGradePointsEarned;
            this.Diplomas = diplomas;
            this.GradePointAverages = gradePointAverages;
            this.GradeValueQualifier = gradeValueQualifier;
            this.ProjectedGraduationDate = projectedGraduationDate;
            this.Recognitions = recognitions;
            this.ReportCards = reportCards;
            this.SessionAttemptedCreditConversion = sessionAttemptedCreditConversion;
            this.SessionAttemptedCredits = sessionAttemptedCredits;
            this.SessionAttemptedCreditTypeDescriptor = sessionAttemptedCreditTypeDescriptor;
            this.SessionEarnedCreditConversion = sessionEarnedCreditConversion;
            this.SessionEarnedCredits = sessionEarnedCredits;
            this.SessionEarnedCreditTypeDescriptor = sessionEarnedCreditTypeDescriptor;
            this.SessionGradePointAverage = sessionGradePointAverage;
            this.SessionGradePointsEarned = sessionGradePointsEarned;
            this.Etag = etag;
            // Ext is kept as a plain object, so its equality and hash depend on whatever runtime
            // type the deserializer placed here.
            this.Ext = ext;
        }

        /// <summary>
        /// The unique identifier of the resource.
        /// </summary>
        /// <value>The unique identifier of the resource.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The term for which the student has an academic record for this school year.
        /// </summary>
        /// <value>The term for which the student has an academic record for this school year.</value>
        [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
        public string TermDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets EducationOrganizationReference
        /// </summary>
        [DataMember(Name="educationOrganizationReference", EmitDefaultValue=false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        /// <summary>
        /// Gets or Sets SchoolYearTypeReference
        /// </summary>
        [DataMember(Name="schoolYearTypeReference", EmitDefaultValue=false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        /// <summary>
        /// Gets or Sets StudentReference
        /// </summary>
        [DataMember(Name="studentReference", EmitDefaultValue=false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// An unordered collection of studentAcademicRecordAcademicHonors
        /// </summary>
        /// <value>An unordered collection of studentAcademicRecordAcademicHonors</value>
        [DataMember(Name="academicHonors", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors { get; set; }

        /// <summary>
        /// Gets or Sets ClassRanking
        /// </summary>
        [DataMember(Name="classRanking", EmitDefaultValue=false)]
        public RalvoBexStudentAcademicRecordClassRanking ClassRanking { get; set; }

        /// <summary>
        /// A number converted from the term cumulative attemptedCredits. For GPA calculation, it is used to convert the cumulative attemptedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation.
        /// </summary>
        /// <value>A number converted from the term cumulative attemptedCredits. For GPA calculation, it is used to convert the cumulative attemptedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation.</value>
        [DataMember(Name="cumulativeAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The total cumulative credits/clock hours/CEUs that a student has attempted at the time of this academic record.
        /// </summary>
        /// <value>The total cumulative credits/clock hours/CEUs that a student has attempted at the time of this academic record.</value>
        [DataMember(Name="cumulativeAttemptedCredits", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCredits { get; set; }

        /// <summary>
        /// The unit of credit for the cumulative attempted credits
        /// </summary>
        /// <value>The unit of credit for the cumulative attempted credits</value>
        [DataMember(Name="cumulativeAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// A number converted from the term cumulative earnedCredits. For GPA calculation, it is used to convert the cumulative earnedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation.
        /// </summary>
        /// <value>A number converted from the term cumulative earnedCredits. For GPA calculation, it is used to convert the cumulative earnedCredits to the credits used for grade point average calculation. Example: 3 credits earned in a semester course could be equivalent to 3.5 credits for grade point average calculation.</value>
        [DataMember(Name="cumulativeEarnedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeEarnedCreditConversion { get; set; }

        /// <summary>
        /// The total cumulative credits/clock hours/CEUs that a student has earned from the beginning of their academic record to the time of this academic record.
        /// </summary>
        /// <value>The total cumulative credits/clock hours/CEUs that a student has earned from the beginning of their academic record to the time of this academic record.</value>
        [DataMember(Name="cumulativeEarnedCredits", EmitDefaultValue=false)]
        public double? CumulativeEarnedCredits { get; set; }

        /// <summary>
        /// The unit of credit for the cumulative earned credits
        /// </summary>
        /// <value>The unit of credit for the cumulative earned credits</value>
        [DataMember(Name="cumulativeEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The cumulative grade point average for all courses taken.
        /// </summary>
        /// <value>The cumulative grade point average for all courses taken.</value>
        [DataMember(Name="cumulativeGradePointAverage", EmitDefaultValue=false)]
        public double? CumulativeGradePointAverage { get; set; }

        /// <summary>
        /// The grade points that have been earned for the courses taken, which is equal to the cumulative earnedCreditConverstion * cumulativeGradePointAverage up to the current academic record.
        /// </summary>
        /// <value>The grade points that have been earned for the courses taken, which is equal to the cumulative earnedCreditConverstion * cumulativeGradePointAverage up to the current academic record.</value>
        [DataMember(Name="cumulativeGradePointsEarned", EmitDefaultValue=false)]
        public double? CumulativeGradePointsEarned { get; set; }

        /// <summary>
        /// An unordered collection of studentAcademicRecordDiplomas
        /// </summary>
        /// <value>An unordered collection of studentAcademicRecordDiplomas</value>
        [DataMember(Name="diplomas", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }

        /// <summary>
        /// An unordered collection of studentAcademicRecordGradePointAverages
        /// </summary>
        /// <value>An unordered collection of studentAcademicRecordGradePointAverages</value>
        [DataMember(Name="gradePointAverages", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages { get; set; }

        /// <summary>
        /// The type of value that the student&#39;s grade represents, such as a percentage or descriptor.
        /// </summary>
        /// <value>The type of value that the student&#39;s grade represents, such as a percentage or descriptor.</value>
        [DataMember(Name="gradeValueQualifier", EmitDefaultValue=false)]
        public string GradeValueQualifier { get; set; }

        /// <summary>
        /// The date that the student is projected to graduate.
        /// </summary>
        /// <value>The date that the student is projected to graduate.</value>
        [DataMember(Name="projectedGraduationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ProjectedGraduationDate { get; set; }

        /// <summary>
        /// An unordered collection of studentAcademicRecordRecognitions
        /// </summary>
        /// <value>An unordered collection of studentAcademicRecordRecognitions</value>
        [DataMember(Name="recognitions", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordRecognition> Recognitions { get; set; }

        /// <summary>
        /// An unordered collection of studentAcademicRecordReportCards
        /// </summary>
        /// <value>An unordered collection of studentAcademicRecordReportCards</value>
        [DataMember(Name="reportCards", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordReportCard> ReportCards { get; set; }

        /// <summary>
        /// The conversion units of the session attemptedCredits. For example, contact hours are represented as CEU credits. 1 CEU &#x3D; 10 contact hours. A session attemptedCredit of 3 contact hours would be 0.3 CEU.
        /// </summary>
        /// <value>The conversion units of the session attemptedCredits. For example, contact hours are represented as CEU credits. 1 CEU &#x3D; 10 contact hours. A session attemptedCredit of 3 contact hours would be 0.3 CEU.</value>
        [DataMember(Name="sessionAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? SessionAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The total number of credits a student has attempted for a given session.
        /// </summary>
        /// <value>The total number of credits a student has attempted for a given session.</value>
        [DataMember(Name="sessionAttemptedCredits", EmitDefaultValue=false)]
        public double? SessionAttemptedCredits { get; set; }

        /// <summary>
        /// The unit of credit for the session attempted credits
        /// </summary>
        /// <value>The unit of credit for the session attempted credits</value>
        [DataMember(Name="sessionAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The conversion units of the session earnedCredits. For example, contact hours are represented as CEU credits. 1 CEU &#x3D; 10 contact hours. A session earnedCredit of 3 contact hours would be 0.3 CEU.
        /// </summary>
        /// <value>The conversion units of the session earnedCredits. For example, contact hours are represented as CEU credits. 1 CEU &#x3D; 10 contact hours. A session earnedCredit of 3 contact hours would be 0.3 CEU.</value>
        [DataMember(Name="sessionEarnedCreditConversion", EmitDefaultValue=false)]
        public double? SessionEarnedCreditConversion { get; set; }

        /// <summary>
        /// The total number of credits a student has earned for a given session.
        /// </summary>
        /// <value>The total number of credits a student has earned for a given session.</value>
        [DataMember(Name="sessionEarnedCredits", EmitDefaultValue=false)]
        public double? SessionEarnedCredits { get; set; }

        /// <summary>
        /// The unit of credit for the session earned credits
        /// </summary>
        /// <value>The unit of credit for the session earned credits</value>
        [DataMember(Name="sessionEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The grade point average for the courses taken during the session.
        /// </summary>
        /// <value>The grade point average for the courses taken during the session.</value>
        [DataMember(Name="sessionGradePointAverage", EmitDefaultValue=false)]
        public double? SessionGradePointAverage { get; set; }

        /// <summary>
        /// The grade points that have been earned for the session, which is equal to the sessionEarnedCreditConverstion * sessionGradePointAverage.
        /// </summary>
        /// <value>The grade points that have been earned for the session, which is equal to the sessionEarnedCreditConverstion * sessionGradePointAverage.</value>
        [DataMember(Name="sessionGradePointsEarned", EmitDefaultValue=false)]
        public double? SessionGradePointsEarned { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// A value of \&quot;true\&quot; indicates that one or more extensions exist for the resource. 
        /// </summary>
        /// <value>A value of \&quot;true\&quot; indicates that one or more extensions exist for the resource. </value>
        [DataMember(Name="_ext", EmitDefaultValue=false)]
        public Object Ext { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output is meant for reading and logging; list fields print through the list's
            // own ToString, which shows the type name rather than the items.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentAcademicRecord {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  TermDescriptor: ").Append(TermDescriptor).Append("\n");
            sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            sb.Append("  AcademicHonors: ").Append(AcademicHonors).Append("\n");
            sb.Append("  ClassRanking: ").Append(ClassRanking).Append("\n");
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
            // A null nullable value appends nothing, so an unset date or number shows as an empty
            // value after its label.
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
            sb.Append("  Ext: ").Append(Ext).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialization goes through Newtonsoft.Json with the DataMember names, so Etag and
            // Ext appear as "_etag" and "_ext", and EmitDefaultValue=false drops null members from
            // the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A null or non-record argument becomes null through the "as" cast, so the typed
            // overload returns false for it rather than throwing.
            return this.Equals(input as RalvoBexStudentAcademicRecord);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentAcademicRecord instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentAcademicRecord to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentAcademicRecord input)
        {
            if (input == null)
                return false;

            // Each scalar pair counts as equal when both sides are null or when the left side's
            // Equals accepts the right; a null left side with a non-null right side fails both
            // tests and makes the records unequal.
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
                ) && 
                (
                    this.Ext == input.Ext ||
                    (this.Ext != null &&
                    this.Ext.Equals(input.Ext))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Multiplying by 59 for each of the thirty-one fields will exceed the int range, and
            // unchecked keeps the wraparound from throwing OverflowException in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // Null fields are skipped instead of adding zero, so a null value and an empty
                // string produce different hashes only through their own GetHashCode. The seed 41
                // and factor 59 must stay fixed for hashes to agree across instances within one
                // process.
                int hashCode = 41;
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
                // This hashes the list reference, not its items, so two records that Equals
                // reports as equal through SequenceEqual can still give different hash codes when
                // their lists are separate instances. Keep that in mind before using records as
                // dictionary or set keys.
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
                if (this.Ext != null)
                    hashCode = hashCode * 59 + this.Ext.GetHashCode();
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
            // TermDescriptor (string) maxLength
            if(this.TermDescriptor != null && this.TermDescriptor.Length > 306)
            {
                // The test is Length > 306, so a string of exactly 306 characters passes even
                // though the message says "less than 306".
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TermDescriptor, length must be less than 306.", new [] { "TermDescriptor" });
            }

            // CumulativeAttemptedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeAttemptedCreditTypeDescriptor != null && this.CumulativeAttemptedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeAttemptedCreditTypeDescriptor" });
            }

            // CumulativeEarnedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeEarnedCreditTypeDescriptor != null && this.CumulativeEarnedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeEarnedCreditTypeDescriptor" });
            }

            // GradeValueQualifier (string) maxLength
            if(this.GradeValueQualifier != null && this.GradeValueQualifier.Length > 80)
            {
                // GradeValueQualifier has a smaller limit of 80 characters; as above, exactly 80
                // is accepted.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for GradeValueQualifier, length must be less than 80.", new [] { "GradeValueQualifier" });
            }

            // SessionAttemptedCreditTypeDescriptor (string) maxLength
            if(this.SessionAttemptedCreditTypeDescriptor != null && this.SessionAttemptedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionAttemptedCreditTypeDescriptor" });
            }

            // SessionEarnedCreditTypeDescriptor (string) maxLength
            if(this.SessionEarnedCreditTypeDescriptor != null && this.SessionEarnedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionEarnedCreditTypeDescriptor" });
            }

            // Each failing field yields its own result, so one call can report several problems,
            // and an empty sequence means all length limits hold. Null strings are never reported
            // here, including TermDescriptor.
            yield break;
        }
    }
}
