using System;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.Linq;
namespace MelbeLix.Sdk.Models.Resources
{
    /// <summary>
    /// Student academic cumulative record at the end of, or after the end of, a school term or year (e.g. year to date). It contains information about academic performance and recognition. This includes credits attempted, credits earned, and other academic measures.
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
        /// <param name="id">Identifier.</param>
        /// <param name="termDescriptor">The term for which the student&#39;s information applies. (required).</param>
        /// <param name="educationOrganizationReference">educationOrganizationReference (required).</param>
        /// <param name="schoolYearTypeReference">schoolYearTypeReference (required).</param>
        /// <param name="studentReference">studentReference (required).</param>
        /// <param name="academicHonors">academicHonors.</param>
        /// <param name="classRanking">classRanking.</param>
        /// <param name="cumulativeAttemptedCreditConversion">The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time..</param>
        /// <param name="cumulativeAttemptedCredits">The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity..</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity..</param>
        /// <param name="cumulativeEarnedCreditConversion">The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time..</param>
        /// <param name="cumulativeEarnedCredits">The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity..</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity..</param>
        /// <param name="diplomas">diplomas.</param>
        /// <param name="gradePointAverages">gradePointAverages.</param>
        /// <param name="projectedGraduationDate">The student&#39;s projected graduation date (use local date)..</param>
        /// <param name="recognitions">recognitions.</param>
        /// <param name="reportCards">reportCards.</param>
        /// <param name="sessionAttemptedCreditConversion">The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time..</param>
        /// <param name="sessionAttemptedCredits">The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity..</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity..</param>
        /// <param name="sessionEarnedCreditConversion">The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time..</param>
        /// <param name="sessionEarnedCredits">The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity..</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity..</param>
        /// <param name="etag">A unique system-generated value that identifies the version of the resource..</param>
        /// <param name="lastModifiedDate">The last date and time the resource was modified..</param>
        public RalvoBexStudentAcademicRecord(string id = default(string), string termDescriptor = default(string), RalvoBexEducationOrganizationReference educationOrganizationReference = default(RalvoBexEducationOrganizationReference), RalvoBexSchoolYearTypeReference schoolYearTypeReference = default(RalvoBexSchoolYearTypeReference), RalvoBexStudentReference studentReference = default(RalvoBexStudentReference), List<RalvoBexStudentAcademicRecordAcademicHonor> academicHonors = default(List<RalvoBexStudentAcademicRecordAcademicHonor>), RalvoBexStudentAcademicRecordClassRanking classRanking = default(RalvoBexStudentAcademicRecordClassRanking), double? cumulativeAttemptedCreditConversion = default(double?), double? cumulativeAttemptedCredits = default(double?), string cumulativeAttemptedCreditTypeDescriptor = default(string), double? cumulativeEarnedCreditConversion = default(double?), double? cumulativeEarnedCredits = default(double?), string cumulativeEarnedCreditTypeDescriptor = default(string), List<RalvoBexStudentAcademicRecordDiploma> diplomas = default(List<RalvoBexStudentAcademicRecordDiploma>), List<RalvoBexStudentAcademicRecordGradePointAverage> gradePointAverages = default(List<RalvoBexStudentAcademicRecordGradePointAverage>), DateTime? projectedGraduationDate = default(DateTime?), List<RalvoBexStudentAcademicRecordRecognition> recognitions = default(List<RalvoBexStudentAcademicRecordRecognition>), List<RalvoBexStudentAcademicRecordReportCard> reportCards = default(List<RalvoBexStudentAcademicRecordReportCard>), double? sessionAttemptedCreditConversion = default(double?), double? sessionAttemptedCredits = default(double?), string sessionAttemptedCreditTypeDescriptor = default(string), double? sessionEarnedCreditConversion = default(double?), double? sessionEarnedCredits = default(double?), string sessionEarnedCreditTypeDescriptor = default(string), string etag = default(string), DateTime? lastModifiedDate = default(DateTime?))
        {
            // to ensure "termDescriptor" is required (not null)
            if (termDescriptor == null)
            {
                // Each required argument is checked before any property is assigned, so a null
                // here throws before the object holds any data. When several required arguments
                // are null, only the first one in this order (termDescriptor,
                // educationOrganizationReference, schoolYearTypeReference, studentReference) is
                // named in the exception.
                throw new InvalidDataException("termDescriptor is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                // An empty string passes this check because only null is rejected. Length is
                // checked later in Validate, not here.
                this.TermDescriptor = termDescriptor;
            }
            // to ensure "educationOrganizationReference" is required (not null)
            if (educationOrganizationReference == null)
            {
                // Same rule as termDescriptor: null is rejected with InvalidDataException, while
                // any non-null reference is stored as given.
                throw new InvalidDataException("educationOrganizationReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                // The caller's instance is stored as the same reference. Later changes to that
                // object show through this property.
                this.EducationOrganizationReference = educationOrganizationReference;
            }
            // to ensure "schoolYearTypeReference" is required (not null)
            if (schoolYearTypeReference == null)
            {
                // Same null rule as the other required references. Reaching this throw means
                // termDescriptor and educationOrganizationReference were non-null.
                throw new InvalidDataException("schoolYearTypeReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                // The caller's instance is stored as the same reference.
                this.SchoolYearTypeReference = schoolYearTypeReference;
            }
            // to ensure "studentReference" is required (not null)
            if (studentReference == null)
            {
                // This is the last required check. After it passes, all four required properties
                // are non-null, but only for objects built through this constructor.
                throw new InvalidDataException("studentReference is a required property for RalvoBexStudentAcademicRecord and cannot be null");
            }
            else
            {
                // The caller's instance is stored as the same reference.
                this.StudentReference = studentReference;
            }
            // The optional members below are stored as passed, with no checks here. Nulls are kept
            // as null rather than replaced by empty lists or zeros, and range and length rules are
            // left to Validate.
            this.Id = id;
            // The list reference is stored as passed, so the caller and this record share one list
            // and its later edits. Null stays null and is not replaced by an empty list. Equals
            // treats a null list and an empty one as different.
            this.AcademicHonors = academicHonors;
            this.ClassRanking = classRanking;
            // The nullable doubles are stored unrounded. The range limits in Validate are not
            // applied here, so out-of-range values survive construction.
            this.CumulativeAttemptedCreditConversion = cumulativeAttemptedCreditConversion;
            this.CumulativeAttemptedCredits = cumulativeAttemptedCredits;
            this.CumulativeAttemptedCreditTypeDescriptor = cumulativeAttemptedCreditTypeDescriptor;
            this.CumulativeEarnedCreditConversion = cumulativeEarnedCreditConversion;
            this.CumulativeEarnedCredits = cumulativeEarnedCredits;
            this.CumulativeEarnedCreditTypeDescriptor = cumulativeEarnedCreditTypeDescriptor;
            // The list is shared with the caller in the same way as AcademicHonors.
            this.Diplomas = diplomas;
            this.GradePointAverages = gradePointAverages;
            // The date is stored as given. This property is serialized through
            // SwaggerDateConverter, while LastModifiedDate uses the default date handling.
            this.ProjectedGraduationDate = projectedGraduationDate;
            this.Recognitions = recognitions;
            this.ReportCards = reportCards;
            this.SessionAttemptedCreditConversion = sessionAttemptedCreditConversion;
            this.SessionAttemptedCredits = sessionAttemptedCredits;
            this.SessionAttemptedCreditTypeDescriptor = sessionAttemptedCreditTypeDescriptor;
            this.SessionEarnedCreditConversion = sessionEarnedCreditConversion;
            this.SessionEarnedCredits = sessionEarnedCredits;
            this.SessionEarnedCreditTypeDescriptor = sessionEarnedCreditTypeDescriptor;
            // Etag and LastModifiedDate serialize under the names "_etag" and "_lastModifiedDate",
            // so their JSON keys differ from the property names.
            this.Etag = etag;
            this.LastModifiedDate = lastModifiedDate;
        }

        /// <summary>
        /// Identifier
        /// </summary>
        /// <value>Identifier</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// The term for which the student&#x27;s information applies.
        /// </summary>
        /// <value>The term for which the student&#x27;s information applies.</value>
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
        /// Gets or Sets AcademicHonors
        /// </summary>
        [DataMember(Name="academicHonors", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordAcademicHonor> AcademicHonors { get; set; }

        /// <summary>
        /// Gets or Sets ClassRanking
        /// </summary>
        [DataMember(Name="classRanking", EmitDefaultValue=false)]
        public RalvoBexStudentAcademicRecordClassRanking ClassRanking { get; set; }

        /// <summary>
        /// The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.
        /// </summary>
        /// <value>The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.</value>
        [DataMember(Name="cumulativeAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity.
        /// </summary>
        /// <value>The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity.</value>
        [DataMember(Name="cumulativeAttemptedCredits", EmitDefaultValue=false)]
        public double? CumulativeAttemptedCredits { get; set; }

        /// <summary>
        /// The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.
        /// </summary>
        /// <value>The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.</value>
        [DataMember(Name="cumulativeAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.
        /// </summary>
        /// <value>The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.</value>
        [DataMember(Name="cumulativeEarnedCreditConversion", EmitDefaultValue=false)]
        public double? CumulativeEarnedCreditConversion { get; set; }

        /// <summary>
        /// The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity.
        /// </summary>
        /// <value>The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity.</value>
        [DataMember(Name="cumulativeEarnedCredits", EmitDefaultValue=false)]
        public double? CumulativeEarnedCredits { get; set; }

        /// <summary>
        /// The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.
        /// </summary>
        /// <value>The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.</value>
        [DataMember(Name="cumulativeEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string CumulativeEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// Gets or Sets Diplomas
        /// </summary>
        [DataMember(Name="diplomas", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }

        /// <summary>
        /// Gets or Sets GradePointAverages
        /// </summary>
        [DataMember(Name="gradePointAverages", EmitDefaultValue=false)]
        public List<RalvoBexStudentAcademicRecordGradePointAverage> GradePointAverages { get; set; }

        /// <summary>
        /// The student&#x27;s projected graduation date (use local date).
        /// </summary>
        /// <value>The student&#x27;s projected graduation date (use local date).</value>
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
        /// The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.
        /// </summary>
        /// <value>The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.</value>
        [DataMember(Name="sessionAttemptedCreditConversion", EmitDefaultValue=false)]
        public double? SessionAttemptedCreditConversion { get; set; }

        /// <summary>
        /// The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity.
        /// </summary>
        /// <value>The numeric credits (examples: units, points) attempted by a student in a cumulative academic record.. The &#x27;attempted&#x27; interpretation may be overridden by an assessing entity.</value>
        [DataMember(Name="sessionAttemptedCredits", EmitDefaultValue=false)]
        public double? SessionAttemptedCredits { get; set; }

        /// <summary>
        /// The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.
        /// </summary>
        /// <value>The cumulative credit type attempted by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.</value>
        [DataMember(Name="sessionAttemptedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionAttemptedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.
        /// </summary>
        /// <value>The score simpleType is a literal number or symbol that represents cumulative academic credit or result, based on a minimum or maximum score, at some point in time.</value>
        [DataMember(Name="sessionEarnedCreditConversion", EmitDefaultValue=false)]
        public double? SessionEarnedCreditConversion { get; set; }

        /// <summary>
        /// The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity.
        /// </summary>
        /// <value>The numeric credits (examples: units, points) earned by a student in a cumulative academic record and must be greater than or equal to zero. The &#x27;earned&#x27; interpretation may be overridden by an assessing entity.</value>
        [DataMember(Name="sessionEarnedCredits", EmitDefaultValue=false)]
        public double? SessionEarnedCredits { get; set; }

        /// <summary>
        /// The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.
        /// </summary>
        /// <value>The cumulative credit type earned by a student in a course. (examples: high school unweighted-semester institutional, college semester-credit institutional, high school weighted-year institutional, etc) Typically based upon a combination of student transcript and individual course attributes found in the CourseOffering entity and Course entity.</value>
        [DataMember(Name="sessionEarnedCreditTypeDescriptor", EmitDefaultValue=false)]
        public string SessionEarnedCreditTypeDescriptor { get; set; }

        /// <summary>
        /// A unique system-generated value that identifies the version of the resource.
        /// </summary>
        /// <value>A unique system-generated value that identifies the version of the resource.</value>
        [DataMember(Name="_etag", EmitDefaultValue=false)]
        public string Etag { get; set; }

        /// <summary>
        /// The last date and time the resource was modified.
        /// </summary>
        /// <value>The last date and time the resource was modified.</value>
        [DataMember(Name="_lastModifiedDate", EmitDefaultValue=false)]
        public DateTime? LastModifiedDate { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This builds a multi-line debug text with one "Name: value" line per property, in
            // declaration order. It is not meant for parsing and is not the JSON form; use ToJson
            // for that.
            var sb = new StringBuilder();
            sb.Append("class RalvoBexStudentAcademicRecord {\n");
            // StringBuilder.Append with a null string or null object appends nothing, so a missing
            // value prints as "  Id: " with an empty value rather than the word null.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  TermDescriptor: ").Append(TermDescriptor).Append("\n");
            sb.Append("  EducationOrganizationReference: ").Append(EducationOrganizationReference).Append("\n");
            sb.Append("  SchoolYearTypeReference: ").Append(SchoolYearTypeReference).Append("\n");
            sb.Append("  StudentReference: ").Append(StudentReference).Append("\n");
            // Appending a list object writes the list type's ToString output, which is its type
            // name, not the elements. Honors, diplomas, averages, recognitions and report cards
            // therefore never show their contents here.
            sb.Append("  AcademicHonors: ").Append(AcademicHonors).Append("\n");
            sb.Append("  ClassRanking: ").Append(ClassRanking).Append("\n");
            // Nullable doubles and dates are formatted with the current culture. For example, 12.5
            // may print as "12,5" under a culture that uses a comma decimal separator, so this
            // text is not stable across machines.
            sb.Append("  CumulativeAttemptedCreditConversion: ").Append(CumulativeAttemptedCreditConversion).Append("\n");
            sb.Append("  CumulativeAttemptedCredits: ").Append(CumulativeAttemptedCredits).Append("\n");
            sb.Append("  CumulativeAttemptedCreditTypeDescriptor: ").Append(CumulativeAttemptedCreditTypeDescriptor).Append("\n");
            sb.Append("  CumulativeEarnedCreditConversion: ").Append(CumulativeEarnedCreditConversion).Append("\n");
            sb.Append("  CumulativeEarnedCredits: ").Append(CumulativeEarnedCredits).Append("\n");
            sb.Append("  CumulativeEarnedCreditTypeDescriptor: ").Append(CumulativeEarnedCreditTypeDescriptor).Append("\n");
            sb.Append("  Diplomas: ").Append(Diplomas).Append("\n");
            sb.Append("  GradePointAverages: ").Append(GradePointAverages).Append("\n");
            sb.Append("  ProjectedGraduationDate: ").Append(ProjectedGraduationDate).Append("\n");
            sb.Append("  Recognitions: ").Append(Recognitions).Append("\n");
            sb.Append("  ReportCards: ").Append(ReportCards).Append("\n");
            sb.Append("  SessionAttemptedCreditConversion: ").Append(SessionAttemptedCreditConversion).Append("\n");
            sb.Append("  SessionAttemptedCredits: ").Append(SessionAttemptedCredits).Append("\n");
            sb.Append("  SessionAttemptedCreditTypeDescriptor: ").Append(SessionAttemptedCreditTypeDescriptor).Append("\n");
            sb.Append("  SessionEarnedCreditConversion: ").Append(SessionEarnedCreditConversion).Append("\n");
            sb.Append("  SessionEarnedCredits: ").Append(SessionEarnedCredits).Append("\n");
            sb.Append("  SessionEarnedCreditTypeDescriptor: ").Append(SessionEarnedCreditTypeDescriptor).Append("\n");
            sb.Append("  Etag: ").Append(Etag).Append("\n");
            sb.Append("  LastModifiedDate: ").Append(LastModifiedDate).Append("\n");
            // The closing brace line ends with a newline too, so the output always ends in "\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honors the DataContract and DataMember attributes here. Keys follow
            // the DataMember names (for example "_etag"), and members marked
            // EmitDefaultValue=false are left out when null. Indented formatting adds whitespace
            // for readability.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // A non-record argument, including null, becomes null through the "as" cast, and the
            // typed overload then returns false.
            return this.Equals(input as RalvoBexStudentAcademicRecord);
        }

        /// <summary>
        /// Returns true if RalvoBexStudentAcademicRecord instances are equal
        /// </summary>
        /// <param name="input">Instance of RalvoBexStudentAcademicRecord to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(RalvoBexStudentAcademicRecord input)
        {
            // A null argument is never equal. Comparing a record with itself still walks every
            // member rather than short-cutting on reference identity.
            if (input == null)
                return false;

            // Every member must match for equality, and the chain stops at the first mismatch.
            // Scalars match when both are null or when Equals is true. Strings compare ordinally
            // and case-sensitively. For nullable doubles, two NaN values count as equal, because
            // Nullable.Equals defers to double.Equals even though == is false for NaN. Lists match
            // when they are the same reference or both non-null with the same elements in the same
            // order through SequenceEqual. A null list and an empty list are not equal, and the
            // same items in a different order are not equal. Element comparison depends on each
            // element type's own Equals. Etag and LastModifiedDate take part too, so two records
            // with the same content but different server metadata differ.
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
                    this.Etag == input.Etag ||
                    (this.Etag != null &&
                    this.Etag.Equals(input.Etag))
                ) && 
                (
                    this.LastModifiedDate == input.LastModifiedDate ||
                    (this.LastModifiedDate != null &&
                    this.LastModifiedDate.Equals(input.LastModifiedDate))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Arithmetic overflow is deliberately allowed to wrap. For example, 41 * 59 = 2419,
            // and after a few more multiplications by 59 the value exceeds int.MaxValue
            // (2147483647) and wraps to a negative number instead of throwing OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null member folds in as hash = hash * 59 +
                // memberHash. With only Id set to a value whose hash is h, the result is 2419 + h.
                // Null members are skipped entirely rather than adding zero, so the position where
                // a value lands depends on which earlier members are present.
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
                // The list contributes its own GetHashCode. Keep in mind that Equals compares
                // lists by content, so any change to how either method handles lists should keep
                // equal records producing equal hashes.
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
                if (this.Diplomas != null)
                    hashCode = hashCode * 59 + this.Diplomas.GetHashCode();
                if (this.GradePointAverages != null)
                    hashCode = hashCode * 59 + this.GradePointAverages.GetHashCode();
                // A DateTime? with a value hashes the same as the underlying DateTime, so the Kind
                // of the date is handled the way DateTime.GetHashCode handles it.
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
                if (this.Etag != null)
                    hashCode = hashCode * 59 + this.Etag.GetHashCode();
                if (this.LastModifiedDate != null)
                    hashCode = hashCode * 59 + this.LastModifiedDate.GetHashCode();
                // All members, including the mutable lists and the Etag, feed the hash. Changing
                // any property after the record is placed in a hash set or used as a dictionary
                // key leaves it under the old hash, where lookups will miss it.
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
                // The check fails only when the length exceeds 306, so a 306-character value
                // passes. Null is skipped here; its presence is enforced only by the constructor.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for TermDescriptor, length must be less than 306.", new [] { "TermDescriptor" });
            }

            // CumulativeAttemptedCreditConversion (double) maximum
            if(this.CumulativeAttemptedCreditConversion > (double)9.99999999e+06)
            {
                // 9.99999999e+06 equals 9999999.99, matching the message. The bound is inclusive,
                // so 9999999.99 itself passes. A null value compares as false under lifted
                // operators, so an absent conversion never produces an error.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCreditConversion, must be a value less than or equal to 9999999.99.", new [] { "CumulativeAttemptedCreditConversion" });
            }

            // CumulativeAttemptedCreditConversion (double) minimum
            if(this.CumulativeAttemptedCreditConversion < (double)-9.99999999e+06)
            {
                // The lower bound mirrors the upper one at -9999999.99, also inclusive. NaN fails
                // both comparisons and so passes both range checks.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCreditConversion, must be a value greater than or equal to -9999999.99.", new [] { "CumulativeAttemptedCreditConversion" });
            }

            // CumulativeAttemptedCredits (double) maximum
            if(this.CumulativeAttemptedCredits > (double)999999.999)
            {
                // The bound is inclusive: 999999.999 passes and 1000000.0 fails. Null is skipped
                // because lifted comparisons with null return false.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCredits, must be a value less than or equal to 999999.999.", new [] { "CumulativeAttemptedCredits" });
            }

            // CumulativeAttemptedCredits (double) minimum
            if(this.CumulativeAttemptedCredits < (double)0.0)
            {
                // Credits may be zero but not negative. For example, -0.5 yields this result. A
                // double -0.0 compares equal to 0.0 and passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCredits, must be a value greater than or equal to 0.0.", new [] { "CumulativeAttemptedCredits" });
            }

            // CumulativeAttemptedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeAttemptedCreditTypeDescriptor != null && this.CumulativeAttemptedCreditTypeDescriptor.Length > 306)
            {
                // Same 306-character inclusive limit as TermDescriptor. An empty string passes.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeAttemptedCreditTypeDescriptor" });
            }

            // CumulativeEarnedCreditConversion (double) maximum
            if(this.CumulativeEarnedCreditConversion > (double)9.99999999e+06)
            {
                // Same inclusive range, -9999999.99 to 9999999.99, as the attempted conversion.
                // Earned and attempted values are not compared with each other, so earned credits
                // above attempted credits produce no result.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCreditConversion, must be a value less than or equal to 9999999.99.", new [] { "CumulativeEarnedCreditConversion" });
            }

            // CumulativeEarnedCreditConversion (double) minimum
            if(this.CumulativeEarnedCreditConversion < (double)-9.99999999e+06)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCreditConversion, must be a value greater than or equal to -9999999.99.", new [] { "CumulativeEarnedCreditConversion" });
            }

            // CumulativeEarnedCredits (double) maximum
            if(this.CumulativeEarnedCredits > (double)999999.999)
            {
                // Same inclusive limit of 999999.999 as the attempted credits.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCredits, must be a value less than or equal to 999999.999.", new [] { "CumulativeEarnedCredits" });
            }

            // CumulativeEarnedCredits (double) minimum
            if(this.CumulativeEarnedCredits < (double)0.0)
            {
                // Zero is allowed and negatives are rejected. Null is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCredits, must be a value greater than or equal to 0.0.", new [] { "CumulativeEarnedCredits" });
            }

            // CumulativeEarnedCreditTypeDescriptor (string) maxLength
            if(this.CumulativeEarnedCreditTypeDescriptor != null && this.CumulativeEarnedCreditTypeDescriptor.Length > 306)
            {
                // Same 306-character inclusive limit.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for CumulativeEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "CumulativeEarnedCreditTypeDescriptor" });
            }

            // SessionAttemptedCreditConversion (double) maximum
            if(this.SessionAttemptedCreditConversion > (double)9.99999999e+06)
            {
                // The session values repeat the cumulative ranges exactly. Session credits are not
                // checked against cumulative credits, so a session total larger than the
                // cumulative total is accepted.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCreditConversion, must be a value less than or equal to 9999999.99.", new [] { "SessionAttemptedCreditConversion" });
            }

            // SessionAttemptedCreditConversion (double) minimum
            if(this.SessionAttemptedCreditConversion < (double)-9.99999999e+06)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCreditConversion, must be a value greater than or equal to -9999999.99.", new [] { "SessionAttemptedCreditConversion" });
            }

            // SessionAttemptedCredits (double) maximum
            if(this.SessionAttemptedCredits > (double)999999.999)
            {
                // Inclusive upper limit of 999999.999. Null is skipped.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCredits, must be a value less than or equal to 999999.999.", new [] { "SessionAttemptedCredits" });
            }

            // SessionAttemptedCredits (double) minimum
            if(this.SessionAttemptedCredits < (double)0.0)
            {
                // Zero is allowed and negatives are rejected.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCredits, must be a value greater than or equal to 0.0.", new [] { "SessionAttemptedCredits" });
            }

            // SessionAttemptedCreditTypeDescriptor (string) maxLength
            if(this.SessionAttemptedCreditTypeDescriptor != null && this.SessionAttemptedCreditTypeDescriptor.Length > 306)
            {
                // Same 306-character inclusive limit.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionAttemptedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionAttemptedCreditTypeDescriptor" });
            }

            // SessionEarnedCreditConversion (double) maximum
            if(this.SessionEarnedCreditConversion > (double)9.99999999e+06)
            {
                // Inclusive range of -9999999.99 to 9999999.99, the same as the other conversions.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCreditConversion, must be a value less than or equal to 9999999.99.", new [] { "SessionEarnedCreditConversion" });
            }

            // SessionEarnedCreditConversion (double) minimum
            if(this.SessionEarnedCreditConversion < (double)-9.99999999e+06)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCreditConversion, must be a value greater than or equal to -9999999.99.", new [] { "SessionEarnedCreditConversion" });
            }

            // SessionEarnedCredits (double) maximum
            if(this.SessionEarnedCredits > (double)999999.999)
            {
                // Inclusive upper limit of 999999.999.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCredits, must be a value less than or equal to 999999.999.", new [] { "SessionEarnedCredits" });
            }

            // SessionEarnedCredits (double) minimum
            if(this.SessionEarnedCredits < (double)0.0)
            {
                // Zero is allowed and negatives are rejected.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCredits, must be a value greater than or equal to 0.0.", new [] { "SessionEarnedCredits" });
            }

            // SessionEarnedCreditTypeDescriptor (string) maxLength
            if(this.SessionEarnedCreditTypeDescriptor != null && this.SessionEarnedCreditTypeDescriptor.Length > 306)
            {
                // Same 306-character inclusive limit.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for SessionEarnedCreditTypeDescriptor, length must be less than 306.", new [] { "SessionEarnedCreditTypeDescriptor" });
            }

            // This is an iterator, so no check runs until the caller enumerates the results, and
            // each violated rule yields its own result. A record with several bad values reports
            // all of them rather than stopping at the first. Required references, the Id and the
            // list contents are not validated here, and neither are the nested objects.
            yield break;
        }
    }
}
