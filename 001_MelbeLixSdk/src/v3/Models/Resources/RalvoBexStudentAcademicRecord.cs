using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Models.Resources
{ 
    /// <summary>
    /// This is a data contract for exchange with the school data service. The public constructor
    /// requires four values: TermDescriptor, EducationOrganizationReference,
    /// SchoolYearTypeReference and StudentReference. Text lengths are checked separately through
    /// IValidatableObject, and only when a caller runs validation. Null optional members are left
    /// out of the output, because every member uses EmitDefaultValue=false.
    /// </summary>
    [DataContract]
    public class RalvoBexStudentAcademicRecord :  IEquatable<RalvoBexStudentAcademicRecord>, IValidatableObject
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecord" /> class. 
        /// </summary>
        /// <param name="termDescriptor">The name of a specific term of a school year, defines the beginning and ending points in time for which a student is considered enrolled..</param>
        /// <param name="educationOrganizationReference">educationOrganizationReference (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="academicHonors">The additional aspects of an honor awarded by the student..</param>
        /// <param name="classRanking">classRanking.</param>
        /// <param name="cumulativeAttemptedCreditConversion">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school. However this value will read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</param>
        /// <param name="cumulativeAttemptedCredits">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..</param>
        /// <param name="cumulativeEarnedCreditConversion">A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</param>
        /// <param name="cumulativeEarnedCredits">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school..</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..</param>
        /// <param name="cumulativeGradePointAverage">The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute..</param>
        /// <param name="cumulativeGradePointsEarned">A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned..</param>
        /// <param name="diplomas">diplomas.</param>
        /// <param name="gradePointAverages">Indicates one or more calculations for deriving the student's grade point average at a point in time..</param>
        /// <param name="gradeValueQualifier">Indicates one or more calculations for deriving the student's grade point average at a point in time..</param>
        /// <param name="projectedGraduationDate">The projected date that indicates a student lastSurveyDate to complete a prescribed educational program. Typically the LastSurveyDate is a prioperty of the cohort entity..</param>
        /// <param name="recognitions">recognitions.</param>
        /// <param name="reportCards">reportCards.</param>
        /// <param name="sessionAttemptedCreditConversion">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school for a session during the current school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</param>
        /// <param name="sessionAttemptedCredits">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..</param>
        /// <param name="sessionEarnedCreditConversion">A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned for a session and school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</param>
        /// <param name="sessionEarnedCredits">A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school for one session of the current school year..</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..</param>
        /// <param name="sessionGradePointAverage">The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute for one session during the school year..</param>
        /// <param name="sessionGradePointsEarned">A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned for one session during the school year..</param>
        /// <param name="Etag">A unique system-generated value that identifies the version of the resource..</param>
        [JsonConstructorAttribute]
        protected RalvoBexStudentAcademicRecord() { }
        /// <summary>
        /// Every parameter defaults, but the four required values throw InvalidDataException when
        /// null. An empty string still passes for TermDescriptor, because the check compares only
        /// with null. The required fields are checked in the order written, so the first missing
        /// one named in the message is TermDescriptor, then the education organization, the school
        /// year, and finally the student.
        /// </summary>
        public RalvoBexStudentAcademicRecord(
            string Id = default,
            string TermDescriptor = default, 
            RalvoBexEducationOrganizationReference EducationOrganizationReference = default, 
            RalvoBexSchoolYearTypeReference SchoolYearTypeReference = default, 
            RalvoBexStudentReference StudentReference = default, 
            List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors = default, 
            RalvoBexStudentAcademicRecordClassRanking ClassRanking = default, 
            double? CumulativeAttemptedCreditConversion = default, 
            double? CumulativeAttemptedCredits = default, 
            string CumulativeAttemptedCreditTypeDescriptor = default, 
            double? CumulativeEarnedCreditConversion = default, 
            double? CumulativeEarnedCredits = default, 
            string CumulativeEarnedCreditTypeDescriptor = default, 
            double? CumulativeGradePointAverage = default, 
            double? CumulativeGradePointsEarned = default, 
            List<RalvoBexStudentAcademicRecordDiploma> Diplomas = default, 
            List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages = default, 
            string GradeValueQualifier = default, 
            DateTime? ProjectedGraduationDate = default, 
            List<RalvoBexStudentAcademicRecordRecognition> Recognitions = default, 
            List<RalvoBexStudentAcademicRecordReportCard> ReportCards = default, 
            double? SessionAttemptedCreditConversion = default, 
            double? SessionAttemptedCredits = default, 
            string SessionAttemptedCreditTypeDescriptor = default, 
            double? SessionEarnedCreditConversion = default, 
            double? SessionEarnedCredits = default, 
            string SessionEarnedCreditTypeDescriptor = default, 
            double? SessionGradePointAverage = default, 
            double? SessionGradePointsEarned = default, 
            string Etag = default)
        { 
            // to ensure "TermDescriptor" is required (not null)
            if (TermDescriptor == null) {
                // The exception is thrown before any field is assigned, so no partly built
                // instance escapes the constructor.
                throw new InvalidDataException("TermDescriptor is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else {
                this.TermDescriptor = TermDescriptor;
            }
            // to ensure "EducationOrganizationReference" is required (not null)
            if (EducationOrganizationReference == null) {
                throw new InvalidDataException("EducationOrganizationReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else {
                this.EducationOrganizationReference = EducationOrganizationReference;
            }
            // to ensure "SchoolYearTypeReference" is required (not null)
            if (SchoolYearTypeReference == null) {
                throw new InvalidDataException("SchoolYearTypeReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else {
                this.SchoolYearTypeReference = SchoolYearTypeReference;
            }
            // to ensure "StudentReference" is required (not null)
            if (StudentReference == null) {
                throw new InvalidDataException("StudentReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else {
                this.StudentReference = StudentReference;
            }
            // Id and the optional members are assigned only after all four required checks pass.
            // Lists are stored as passed, so the caller and this instance share the same list
            // object.
            this.Id = Id;
            
            this.AcademicHonors = AcademicHonors;
            this.ClassRanking = ClassRanking;
            this.CumulativeAttemptedCreditConversion = CumulativeAttemptedCreditConversion;
            this.CumulativeAttemptedCredits = CumulativeAttemptedCredits;
            this.CumulativeAttemptedCreditTypeDescriptor = CumulativeAttemptedCreditTypeDescriptor;
            this.CumulativeEarnedCreditConversion = CumulativeEarnedCreditConversion;
            this.CumulativeEarnedCredits = CumulativeEarnedCredits;
            this.CumulativeEarnedCreditTypeDescriptor = CumulativeEarnedCreditTypeDescriptor;
            this.CumulativeGradePointAverage = CumulativeGradePointAverage;
            this.CumulativeGradePointsEarned = CumulativeGradePointsEarned;
            this.Diplomas = Diplomas;
            this.GradePointAverages = GradePointAverages;
            this.GradeValueQualifier = GradeValueQualifier;
            this.ProjectedGraduationDate = ProjectedGraduationDate;
            this.Recognitions = Recognitions;
            this.ReportCards = ReportCards;
            this.SessionAttemptedCreditConversion = SessionAttemptedCreditConversion;
            this.SessionAttemptedCredits = SessionAttemptedCredits;
            this.SessionAttemptedCreditTypeDescriptor = SessionAttemptedCreditTypeDescriptor;
            this.SessionEarnedCreditConversion = SessionEarnedCreditConversion;
            this.SessionEarnedCredits = SessionEarnedCredits;
            this.SessionEarnedCreditTypeDescriptor = SessionEarnedCreditTypeDescriptor;
            this.SessionGradePointAverage = SessionGradePointAverage;
            this.SessionGradePointsEarned = SessionGradePointsEarned;
            // The _etag value is kept as given. Its name in the data contract begins with an
            // underscore, unlike every other member.
            this.Etag = Etag;
        }
        
        /// <summary>
        /// A unique system-generated value that identifies the resource..
        /// </summary>
        /// <value>A unique system-generated value that identifies the resource..</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
                
        /// <summary>
        /// The name of a specific term of a school year, defines the beginning and ending points in time for which a student is considered enrolled..
        /// </summary>
        /// <value>The name of a specific term of a school year, defines the beginning and ending points in time for which a student is considered enrolled..</value>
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
        /// The additional aspects of an honor awarded by the student..
        /// </summary>
        /// <value>The additional aspects of an honor awarded by the student..</value>
        [DataMember(Name="academicHonors", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors { get; set; }

        /// <summary>
        /// Gets or Sets ClassRanking
        /// </summary>
        [DataMember(Name="classRanking", EmitDefaultValue=false)]
        public RalvoBexStudentAcademicRecordClassRanking ClassRanking { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school. However this value will read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school. However this value will read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</value>
        [DataMember(Name="cumulativeAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCreditConversion { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..</value>
        [DataMember(Name="cumulativeAttemptedCredits", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCredits { get; set; }
        
        /// <summary>
        /// The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..
        /// </summary>
        /// <value>The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..</value>
        [DataMember(Name="cumulativeAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeAttemptedCreditTypeDescriptor { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</value>
        [DataMember(Name="cumulativeEarnedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeEarnedCreditConversion { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school..</value>
        [DataMember(Name="cumulativeEarnedCredits", EmitDefaultValue=false)]
        public double? CumulativeEarnedCredits { get; set; }
        
        /// <summary>
        /// The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..
        /// </summary>
        /// <value>The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..</value>
        [DataMember(Name="cumulativeEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeEarnedCreditTypeDescriptor { get; set; }
        
        /// <summary>
        /// The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute..
        /// </summary>
        /// <value>The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute..</value>
        [DataMember(Name="cumulativeGradePointAverage", EmitDefaultValue=false)]
        public double? CumulativeGradePointAverage { get; set; }
        
        /// <summary>
        /// A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned..
        /// </summary>
        /// <value>A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned..</value>
        [DataMember(Name="cumulativeGradePointsEarned", EmitDefaultValue=false)]
        public double? CumulativeGradePointsEarned { get; set; }
        
        /// <summary>
        /// Gets or Sets Diplomas
        /// </summary>
        [DataMember(Name="diplomas", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }

        /// <summary>
        /// Indicates one or more calculations for deriving the student's grade point average at a point in time..
        /// </summary>
        /// <value>Indicates one or more calculations for deriving the student's grade point average at a point in time..</value>
        [DataMember(Name="gradePointAverages", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages { get; set; }
        
        /// <summary>
        /// Indicates one or more calculations for deriving the student's grade point average at a point in time..
        /// </summary>
        /// <value>Indicates one or more calculations for deriving the student's grade point average at a point in time..</value>
        [DataMember(Name="gradeValueQualifier", EmitDefaultValue=false)]
        public string GradeValueQualifier { get; set; }
        
        /// <summary>
        /// The projected date that indicates a student lastSurveyDate to complete a prescribed educational program. Typically the LastSurveyDate is a prioperty of the cohort entity..
        /// </summary>
        /// <value>The projected date that indicates a student lastSurveyDate to complete a prescribed educational program. Typically the LastSurveyDate is a prioperty of the cohort entity..</value>
        [DataMember(Name="projectedGraduationDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ProjectedGraduationDate { get; set; }
        
        /// <summary>
        /// Gets or Sets Recognitions
        /// </summary>
        [DataMember(Name="recognitions", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordRecognition> Recognitions { get; set; }

        /// <summary>
        /// Gets or Sets ReportCards
        /// </summary>
        [DataMember(Name="reportCards", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordReportCard> ReportCards { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school for a session during the current school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent United States Carnegie Units. Typically this is the credits Attempted at the school for a session during the current school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</value>
        [DataMember(Name="sessionAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? SessionAttemptedCreditConversion { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Attempted at the school for the cumulative record..</value>
        [DataMember(Name="sessionAttemptedCredits", EmitDefaultValue=false)]
        public double? SessionAttemptedCredits { get; set; }
        
        /// <summary>
        /// The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..
        /// </summary>
        /// <value>The name of the unit used to measure the credits attempted, expressed in units other than Carnegie units..</value>
        [DataMember(Name="sessionAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionAttemptedCreditTypeDescriptor { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned for a session and school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits awarded expressed in units that represent United State Carnegie units. Typically, this is the collection of all credits earned for a session and school year. However this value will be read from student assessment attempts if the pass attribute is equal to true, the assessment's objectiveAssessments has a maximumRawScore (for at least one of the objectiveAssessments) that is greater than or equal to studentAssessmentScoreResults.rawScore, and the student's exams's result maximumRawScore (for at least one of the result attributes) is greater than or equal to the studentAssessmentResult.rawScore..</value>
        [DataMember(Name="sessionEarnedCreditConversion", EmitDefaultValue=false)]
        public double? SessionEarnedCreditConversion { get; set; }
        
        /// <summary>
        /// A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school for one session of the current school year..
        /// </summary>
        /// <value>A positive 2-place rational number that identifies the number of credits attempted expressed in units that represent Carnegie Units. Typically this is the credits Earned at the school for one session of the current school year..</value>
        [DataMember(Name="sessionEarnedCredits", EmitDefaultValue=false)]
        public double? SessionEarnedCredits { get; set; }
        
        /// <summary>
        /// The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..
        /// </summary>
        /// <value>The name of the unit used to measure the credits earned, expressed in units other than Carnegie units..</value>
        [DataMember(Name="sessionEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionEarnedCreditTypeDescriptor { get; set; }
        
        /// <summary>
        /// The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute for one session during the school year..
        /// </summary>
        /// <value>The 4 place decimal value resulting from the division of the cumulativeGradePointsEarned attribute by the cumulativeAttemptedCredits attribute for one session during the school year..</value>
        [DataMember(Name="sessionGradePointAverage", EmitDefaultValue=false)]
        public double? SessionGradePointAverage { get; set; }
        
        /// <summary>
        /// A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned for one session during the school year..
        /// </summary>
        /// <value>A positive decimal value resulting from the multiplication of the cumulativeEarnedCredits by the scaleMaximum value of the letter grade that was earned for each credit earned for one session during the school year..</value>
        [DataMember(Name="sessionGradePointsEarned", EmitDefaultValue=false)]
        public double? SessionGradePointsEarned { get; set; }
        
        /// <summary>
        /// A unique system-generated value that identifies the version of the resource..
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource..</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Nested references and lists are appended through their own ToString. Null members
            // print as an empty value after the label.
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
            // A nullable DateTime is formatted with the current culture here. The
            // ProjectedGraduationDate value in JSON goes through SwaggerDateConverter instead.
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
        public string ToJson()
        {
            // Serialization is indented and goes through Newtonsoft.Json, which reads the
            // DataContract names, so property names come out camel-cased as declared, for example
            // "termDescriptor" and "_etag".
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any object that is not a RalvoBexStudentAcademicRecord becomes null after the cast,
            // so the typed overload returns false.
            return this.Equals(input as RalvoBexStudentAcademicRecord);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentAcademicRecord instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentAcademicRecord to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentAcademicRecord input)
        {
            // Comparing with null returns false rather than throwing. Two references to the same
            // instance still go field by field, because there is no reference shortcut.
            if (input == null)
                return false;

            // Each clause is true when both sides are equal by ==, including both null, or when
            // this side is non-null and Equals holds. List members are compared with
            // SequenceEqual, which is order sensitive: [A,B] and [B,A] differ. If this list is
            // non-null and the other is null, SequenceEqual throws ArgumentNullException instead
            // of returning false. Double members compare exactly, so 3.5 and 3.50000001 differ.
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
                    this.Diplomas.SequenceEqual(input.Diplomas)
                ) && 
                (
                    this.GradePointAverages == input.GradePointAverages ||
                    this.GradePointAverages != null &&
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
                    this.Recognitions.SequenceEqual(input.Recognitions)
                ) && 
                (
                    this.ReportCards == input.ReportCards ||
                    this.ReportCards != null &&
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
            // Arithmetic wraps on overflow instead of throwing, because the repeated multiply by
            // 59 across 30 fields quickly passes the int range.
            unchecked // Overflow is fine, just wrap
            {
                // The seed is 41, and each non-null field folds in as hash * 59 + fieldHash. For
                // example, with only Id set and an Id hash of 7, the result is 41*59+7 = 2426.
                // Null fields are skipped, not mixed in as zero, so the order in which fields are
                // folded in matters.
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
                // List members add the list's own reference hash, not a hash of its contents. Two
                // records that Equals calls equal through SequenceEqual but that hold different
                // list instances can therefore hash differently.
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
                // For a nullable value that holds a value, GetHashCode returns the hash of the
                // underlying DateTime.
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
                // The hash reads mutable properties, so changing any of them after the record is
                // placed in a hash-based set or used as a dictionary key means it can no longer be
                // found there.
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
            // A null TermDescriptor is skipped here and yields nothing. The null check belongs to
            // the public constructor, which throws on null. An object built through the protected
            // JSON constructor or changed through a setter can still hold null and pass this
            // method.
            if(this.TermDescriptor != null) {
                // The check rejects only lengths above 306, so a string of exactly 306 characters
                // passes even though the message says "less than 306". The same rule holds for the
                // other descriptor fields checked below.
                if (this.TermDescriptor.Length > 306) {
                    yield return new ValidationResult("Invalid value for TermDescriptor, length must be less than 306.", new [] { "TermDescriptor" });
                }
            }

            // Credit type descriptors are optional, so null is allowed and yields no result. Only
            // their length is limited.
            if(this.CumulativeAttemptedCreditTypeDescriptor != null) {
                if (this.CumulativeAttemptedCreditTypeDescriptor.Length > 306) {
                    yield return new ValidationResult("Invalid value for CumulativeAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeAttemptedCreditTypeDescriptor" });
                }
            }

            if(this.CumulativeEarnedCreditTypeDescriptor != null) {
                if (this.CumulativeEarnedCreditTypeDescriptor.Length > 306) {
                    yield return new ValidationResult("Invalid value for CumulativeEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeEarnedCreditTypeDescriptor" });
                }
            }

            if(this.GradeValueQualifier != null) {
                // A GradeValueQualifier of exactly 80 characters is accepted; only 81 or more
                // yields a result. Its limit is lower than the 306 used for the descriptor fields.
                if (this.GradeValueQualifier.Length > 80) {
                    yield return new ValidationResult("Invalid value for GradeValueQualifier, length must be less than 80.", new [] { "GradeValueQualifier" });
                }
            }

            if(this.SessionAttemptedCreditTypeDescriptor != null) {
                if (this.SessionAttemptedCreditTypeDescriptor.Length > 306) {
                    yield return new ValidationResult("Invalid value for SessionAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionAttemptedCreditTypeDescriptor" });
                }
            }

            if(this.SessionEarnedCreditTypeDescriptor != null) {
                if (this.SessionEarnedCreditTypeDescriptor.Length > 306) {
                    yield return new ValidationResult("Invalid value for SessionEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionEarnedCreditTypeDescriptor" });
                }
            }

            // Each failing field yields its own result, so a caller sees every over-length field
            // at once rather than only the first. When nothing fails, the sequence is empty. The
            // method runs lazily, so no check happens until the caller enumerates it.
            yield break;
        }
    }
}
