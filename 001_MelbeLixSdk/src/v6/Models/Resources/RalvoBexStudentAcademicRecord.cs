using System;
using System.Collections;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace MelbeLix.Sdk.v6.Models.Resources {

    /// <summary>
    /// The student&#39;s cumulative or sessional academic credits and grade point average at the time when a course was taken.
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
        /// <param name="id">id.</param>
        /// <param name="termDescriptor">- The calculated term completed. Refer to the Grade Level Completed for details. (required).</param>
        /// <param name="educationOrganizationReference">The school attended for the session (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="academicHonors">A set of honors awarded to a student for a session of enrollment..</param>
        /// <param name="classRanking">The student&#39;s comparative academic ranking among his or her graduating peers..</param>
        /// <param name="cumulativeAttemptedCreditConversion">The conversion factor, if any, that has been applied to cumulative attempted credits for calculating the wegihted class ranking..</param>
        /// <param name="cumulativeAttemptedCredits">The total credits or credit-equivalents that were attempted at the completion of the student&#39;s total term of enrollment..</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">creditTypeDescriptor.</param>
        /// <param name="cumulativeEarnedCreditConversion">The conversion factor, if any, that has been applied to cumulative earned credits for calculating the weighted class ranking. .</param>
        /// <param name="cumulativeEarnedCredits">The total credits or credit-equivalents that were earned at the completion of the student&#39;s total term of enrollment. .</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">creditTypeDescriptor.</param>
        /// <param name="cumulativeGradePointAverage">The grade point average for the qualifying cumulative enrollment period, such as a semester (GPA = GradePointsEarned / AttemptedCredits)..</param>
        /// <param name="cumulativeGradePointsEarned">The grade points earned for the qualifying cumulative period of enrollment, unweighted..</param>
        /// <param name="diplomas">The set of diplomas earned by a student for successfully meeting the graduation requirements..</param>
        /// <param name="gradePointAverages">The sessional grade point averages during the student&#39;s total period of enrollment, weighted and unweighted..</param>
        /// <param name="gradeValueQualifier">The alphanumeric code used for converting a grade point average to a letter grade..</param>
        /// <param name="projectedGraduationDate">The student&#39;s projected graduation date, when known, for the academic record..</param>
        /// <param name="recognitions">A set of recognitions ecognized for a student for a session of enrollment. .</param>
        /// <param name="reportCards">A set of report cards that report grades, achievements, and other class data for the student..</param>
        /// <param name="sessionAttemptedCreditConversion">The conversion factor, if any, that has been applied to sessional attempted credits for calculating the weighted class ranking..</param>
        /// <param name="sessionAttemptedCredits">The total credits or credit-equivalents that were attempted during the identified session..</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">creditTypeDescriptor.</param>
        /// <param name="sessionEarnedCreditConversion">The conversion factor, if any, that has been applied to sessional earned credits for calculating the weighted class ranking..</param>
        /// <param name="sessionEarnedCredits">The total credits or credit-equivalents that were earned during the identified session. .</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">creditTypeDescriptor.</param>
        /// <param name="sessionGradePointAverage">The grade point average for the qualifying period or session of enrollment (GPA = SessionGradePointsEarned / SessionAttemptedCredits)..</param>
        /// <param name="sessionGradePointsEarned">The grade points earned for a given longitudinal measure, unweighted..</param>
        /// <param name="etag">A unique system-generated value that identifies the version of the resource..</param>
        public RalvoBexStudentAcademicRecord(string id = default(string), string termDescriptor = default(string), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), List<RalvoBexStudentAcademicRecordAcademicHonor> academicHonors = default(List<RalvoBexStudentAcademicRecordAcademicHonor>), RalvoBexStudentAcademicRecordClassRanking classRanking = default(RalvoBexStudentAcademicRecordClassRanking), Double? cumulativeAttemptedCreditConversion = default(Double?), Double? cumulativeAttemptedCredits = default(Double?), string cumulativeAttemptedCreditTypeDescriptor = default(string), Double? cumulativeEarnedCreditConversion = default(Double?), Double? cumulativeEarnedCredits = default(Double?), string cumulativeEarnedCreditTypeDescriptor = default(string), Double? cumulativeGradePointAverage = default(Double?), Double? cumulativeGradePointsEarned = default(Double?), List<RalvoBexStudentAcademicRecordDiploma> diplomas = default(List<RalvoBexStudentAcademicRecordDiploma>), List<RalvoBexStudentAcademicRecordGradePointAverage> gradePointAverages = default(List<RalvoBexStudentAcademicRecordGradePointAverage>), string gradeValueQualifier = default(string), DateTime? projectedGraduationDate = default(DateTime?), List<RalvoBexStudentAcademicRecordRecognition> recognitions = default(List<RalvoBexStudentAcademicRecordRecognition>), List<RalvoBexStudentAcademicRecordReportCard> reportCards = default(List<RalvoBexStudentAcademicRecordReportCard>), Double? sessionAttemptedCreditConversion = default(Double?), Double? sessionAttemptedCredits = default(Double?), string sessionAttemptedCreditTypeDescriptor = default(string), Double? sessionEarnedCreditConversion = default(Double?), Double? sessionEarnedCredits = default(Double?), string sessionEarnedCreditTypeDescriptor = default(string), Double? sessionGradePointAverage = default(Double?), Double? sessionGradePointsEarned = default(Double?), string etag = default(string))
        {
            // to ensure "termDescriptor" is required (not null)
            if (termDescriptor == null) {
                // Each required argument is checked in the order listed, and the first null one
                // throws, so its message names only that argument. No property has been assigned
                // by then, so a failed call never yields a half-built instance.
                throw new InvalidDataException("termDescriptor is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            } else {
                this.TermDescriptor = termDescriptor;
            }
            // to ensure "educationOrganizationReference" is required (not null)
            if (educationOrganizationReference == null) {
                throw new InvalidDataException("educationOrganizationReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            } else {
                this.EducationOrganizationReference = educationOrganizationReference;
            }
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null) {
                throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            } else {
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null) {
                throw new InvalidDataException("studentReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            } else {
                this.StudentReference = studentReference;
            }
            // The remaining arguments are optional and stored exactly as given, nulls included.
            // Lists are kept by reference, so later changes the caller makes to a passed list show
            // up in this record.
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
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// - The calculated term completed. Refer to the Grade Level Completed for details.
        /// </summary>
        /// <value>- The calculated term completed. Refer to the Grade Level Completed for details.</value>
        [DataMember(Name="termDescriptor", EmitDefaultValue=false)]
        public string TermDescriptor { get; set; }

        /// <summary>
        /// The school attended for the session
        /// </summary>
        /// <value>The school attended for the session</value>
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
        /// A set of honors awarded to a student for a session of enrollment.
        /// </summary>
        /// <value>A set of honors awarded to a student for a session of enrollment.</value>
        [DataMember(Name="academicHonors", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors { get; set; }

        /// <summary>
        /// The student&#39;s comparative academic ranking among his or her graduating peers.
        /// </summary>
        /// <value>The student&#39;s comparative academic ranking among his or her graduating peers.</value>
        [DataMember(Name="classRanking", EmitDefaultValue=false)]
        public RalvoBexStudentAcademicRecordClassRanking ClassRanking { get; set; }

        /// <summary>
        /// The conversion factor, if any, that has been applied to cumulative attempted credits for calculating the weighted class ranking.
        /// </summary>
        /// <value>The conversion factor, if any, that has been applied to cumulative attempted credits for calculating the weighted class ranking.</value>
        [DataMember(Name="cumulativeAttemptedCreditConversion", EmitDefaultValue=false)]
        public Double? CumulativeAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The total credits or credit-equivalents that were attempted at the completion of the student&#39;s total term of enrollment.
        /// </summary>
        /// <value>The total credits or credit-equivalents that were attempted at the completion of the student&#39;s total term of enrollment.</value>
        [DataMember(Name="cumulativeAttemptedCredits", EmitDefaultValue=false)]
        public Double? CumulativeAttemptedCredits { get; set; }

        /// <summary>
        /// Gets or Sets CumulativeAttemptedCreditTypeDescriptor
        /// </summary>
        [DataMember(Name="cumulativeAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The conversion factor, if any, that has been applied to cumulative earned credits for calculating the weighted class ranking. 
        /// </summary>
        /// <value>The conversion factor, if any, that has been applied to cumulative earned credits for calculating the weighted class ranking. </value>
        [DataMember(Name="cumulativeEarnedCreditConversion", EmitDefaultValue=false)]
        public Double? CumulativeEarnedCreditConversion { get; set; }

        /// <summary>
        /// The total credits or credit-equivalents that were earned at the completion of the student&#39;s total term of enrollment. 
        /// </summary>
        /// <value>The total credits or credit-equivalents that were earned at the completion of the student&#39;s total term of enrollment. </value>
        [DataMember(Name="cumulativeEarnedCredits", EmitDefaultValue=false)]
        public Double? CumulativeEarnedCredits { get; set; }

        /// <summary>
        /// Gets or Sets CumulativeEarnedCreditTypeDescriptor
        /// </summary>
        [DataMember(Name="cumulativeEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The grade point average for the qualifying cumulative enrollment period, such as a semester (GPA &#x3D; GradePointsEarned / AttemptedCredits).
        /// </summary>
        /// <value>The grade point average for the qualifying cumulative enrollment period, such as a semester (GPA &#x3D; GradePointsEarned / AttemptedCredits).</value>
        [DataMember(Name="cumulativeGradePointAverage", EmitDefaultValue=false)]
        public Double? CumulativeGradePointAverage { get; set; }

        /// <summary>
        /// The grade points earned for the qualifying cumulative period of enrollment, unweighted.
        /// </summary>
        /// <value>The grade points earned for the qualifying cumulative period of enrollment, unweighted.</value>
        [DataMember(Name="cumulativeGradePointsEarned", EmitDefaultValue=false)]
        public Double? CumulativeGradePointsEarned { get; set; }

        /// <summary>
        /// The set of diplomas earned by a student for successfully meeting the graduation requirements.
        /// </summary>
        /// <value>The set of diplomas earned by a student for successfully meeting the graduation requirements.</value>
        [DataMember(Name="diplomas", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }

        /// <summary>
        /// The sessional grade point averages during the student&#39;s total period of enrollment, weighted and unweighted.
        /// </summary>
        /// <value>The sessional grade point averages during the student&#39;s total period of enrollment, weighted and unweighted.</value>
        [DataMember(Name="gradePointAverages", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages { get; set; }

        /// <summary>
        /// The alphanumeric code used for converting a grade point average to a letter grade.
        /// </summary>
        /// <value>The alphanumeric code used for converting a grade point average to a letter grade.</value>
        [DataMember(Name="gradeValueQualifier", EmitDefaultValue=false)]
        public string GradeValueQualifier { get; set; }

        /// <summary>
        /// The student&#39;s projected graduation date, when known, for the academic record.
        /// </summary>
        /// <value>The student&#39;s projected graduation date, when known, for the academic record.</value>
        [DataMember(Name="projectedGraduationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ProjectedGraduationDate { get; set; }

        /// <summary>
        /// A set of recognitions ecognized for a student for a session of enrollment. 
        /// </summary>
        /// <value>A set of recognitions ecognized for a student for a session of enrollment. </value>
        [DataMember(Name="recognitions", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordRecognition> Recognitions { get; set; }

        /// <summary>
        /// A set of report cards that report grades, achievements, and other class data for the student.
        /// </summary>
        /// <value>A set of report cards that report grades, achievements, and other class data for the student.</value>
        [DataMember(Name="reportCards", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordReportCard> ReportCards { get; set; }

        /// <summary>
        /// The conversion factor, if any, that has been applied to sessional attempted credits for calculating the weighted class ranking.
        /// </summary>
        /// <value>The conversion factor, if any, that has been applied to sessional attempted credits for calculating the weighted class ranking.</value>
        [DataMember(Name="sessionAttemptedCreditConversion", EmitDefaultValue=false)]
        public Double? SessionAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The total credits or credit-equivalents that were attempted during the identified session.
        /// </summary>
        /// <value>The total credits or credit-equivalents that were attempted during the identified session.</value>
        [DataMember(Name="sessionAttemptedCredits", EmitDefaultValue=false)]
        public Double? SessionAttemptedCredits { get; set; }

        /// <summary>
        /// Gets or Sets SessionAttemptedCreditTypeDescriptor
        /// </summary>
        [DataMember(Name="sessionAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The conversion factor, if any, that has been applied to sessional earned credits for calculating the weighted class ranking.
        /// </summary>
        /// <value>The conversion factor, if any, that has been applied to sessional earned credits for calculating the weighted class ranking.</value>
        [DataMember(Name="sessionEarnedCreditConversion", EmitDefaultValue=false)]
        public Double? SessionEarnedCreditConversion { get; set; }

        /// <summary>
        /// The total credits or credit-equivalents that were earned during the identified session. 
        /// </summary>
        /// <value>The total credits or credit-equivalents that were earned during the identified session. </value>
        [DataMember(Name="sessionEarnedCredits", EmitDefaultValue=false)]
        public Double? SessionEarnedCredits { get; set; }

        /// <summary>
        /// Gets or Sets SessionEarnedCreditTypeDescriptor
        /// </summary>
        [DataMember(Name="sessionEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The grade point average for the qualifying period or session of enrollment (GPA &#x3D; SessionGradePointsEarned / SessionAttemptedCredits).
        /// </summary>
        /// <value>The grade point average for the qualifying period or session of enrollment (GPA &#x3D; SessionGradePointsEarned / SessionAttemptedCredits).</value>
        [DataMember(Name="sessionGradePointAverage", EmitDefaultValue=false)]
        public Double? SessionGradePointAverage { get; set; }

        /// <summary>
        /// The grade points earned for a given longitudinal measure, unweighted.
        /// </summary>
        /// <value>The grade points earned for a given longitudinal measure, unweighted.</value>
        [DataMember(Name="sessionGradePointsEarned", EmitDefaultValue=false)]
        public Double? SessionGradePointsEarned { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This text is for logging and debugging only; ToJson produces the exchange format. A
            // null property adds nothing after its label, so a missing value shows as "  Id: "
            // with nothing following.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentAcademicRecord {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  TermDescriptor: ").Append(TermDescriptor).Append("\n");
            sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            // The list fields (AcademicHonors, Diplomas, GradePointAverages, Recognitions,
            // ReportCards) go through StringBuilder.Append(object), which calls the list's own
            // ToString. For a List<T> that prints the type name, not the items.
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
            // Nullable DateTime is formatted with the current culture here, unlike the JSON path,
            // which goes through SwaggerDateConverter.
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
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so the JSON keys are
            // the DataMember names, for example "_etag" for Etag. Because EmitDefaultValue is
            // false, null properties are left out of the output rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast turns any non-record argument, including null, into null, and the
            // typed overload returns false for that.
            return this.Equals(input as RalvoBexStudentAcademicRecord);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentAcademicRecord instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentAcademicRecord to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentAcademicRecord input)
        {
            // The typed overload can be called directly with null, so this check must come before
            // any member of input is read.
            if (input == null)
                return false;

            // Scalar fields count as equal when both are null or when Equals matches. List fields
            // are compared item by item in order with SequenceEqual. The same items in a different
            // order are unequal, and a null list never equals an empty list.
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
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The product of 29 factors of 59 exceeds the int range, so the arithmetic must run
            // unchecked. Otherwise a project built with overflow checking would throw here.
            unchecked // Overflow is fine, just wrap
            {
                // The value starts at 41, and each non-null field does hash = hash * 59 +
                // fieldHash. With one non-null field whose hash is 7, the result is 41 * 59 + 7 =
                // 2426. A null field is skipped and does not multiply, so the result depends on
                // which fields are set as well as on their values.
                int hashCode = 41;
                // The parameterless constructor used during deserialization skips the required
                // checks, and every setter is public. That is why even the required fields are
                // null-checked here.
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
                // List fields add the list object's own GetHashCode, which List<T> does not
                // override.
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
            // Only length is checked, and a null string passes. A length of 306 passes, and 307 or
            // more yields a result. Required-ness is not rechecked here, so a record built through
            // the parameterless constructor with a null TermDescriptor raises nothing here.
            if (this.TermDescriptor != null && this.TermDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TermDescriptor, length must be less than 306.", new [] { "TermDescriptor" });
            }

            if (this.CumulativeAttemptedCreditTypeDescriptor != null && this.CumulativeAttemptedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeAttemptedCreditTypeDescriptor" });
            }

            if (this.CumulativeEarnedCreditTypeDescriptor != null && this.CumulativeEarnedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeEarnedCreditTypeDescriptor" });
            }

            // GradeValueQualifier has a tighter bound than the descriptors: up to 80 characters
            // passes, and 81 or more yields a result.
            if (this.GradeValueQualifier != null && this.GradeValueQualifier.Length > 80)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for GradeValueQualifier, length must be less than 80.", new [] { "GradeValueQualifier" });
            }

            if (this.SessionAttemptedCreditTypeDescriptor != null && this.SessionAttemptedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionAttemptedCreditTypeDescriptor" });
            }

            if (this.SessionEarnedCreditTypeDescriptor != null && this.SessionEarnedCreditTypeDescriptor.Length > 306)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionEarnedCreditTypeDescriptor" });
            }

            // Every rule runs independently, so one call can report several fields at once. The
            // sequence is lazy, so nothing is checked until the caller enumerates it.
            yield break;
        }
    }
}
