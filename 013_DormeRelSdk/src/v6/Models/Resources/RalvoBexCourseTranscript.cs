/*
 * Holds one course transcript record as a plain data object that turns into JSON under the
 * camel-case names in its DataMember attributes. Callers fill it through the optional-argument
 * constructor or by setting properties directly. They then call ToJson to get an indented JSON
 * string. No member checks values or links them across properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexCourseTranscript
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseTranscript
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseTranscript" /> class.
        /// </summary>
        public RalvoBexCourseTranscript() { }

        /// <summary>
        /// Every parameter is optional, so a call can name only the values it has and the rest stay
        /// null. FinalNumericGradeEarned, FinalLetterGradeEarned and WhenTakenGradeLevelDescriptor
        /// have no parameter here and can only be filled through their setters after construction.
        /// </summary>
        public RalvoBexCourseTranscript(string id = default, string courseAttemptResultDescriptor = default, RalvoBexCourseReference courseReference = default, RalvoBexStudentAcademicRecordReference studentAcademicRecordReference = default, string courseTitle = default, double? earnedCredits = default, string alternativeCourseCode = default)
        {
            this.Id = id;
            this.CourseAttemptResultDescriptor = courseAttemptResultDescriptor;
            this.CourseReference = courseReference;
            this.StudentAcademicRecordReference = studentAcademicRecordReference;
            this.CourseTitle = courseTitle;
            this.EarnedCredits = earnedCredits;
            this.AlternativeCourseCode = alternativeCourseCode;
        }

        /// <summary>
        /// EmitDefaultValue false, which Newtonsoft also honours, leaves a null property out of the
        /// output instead of writing it as null; the same holds for every member below.
        /// </summary>
        [DataMember(Name = "studentAcademicRecordReference", EmitDefaultValue = false)]
        public RalvoBexStudentAcademicRecordReference StudentAcademicRecordReference { get; set; }

        [DataMember(Name = "finalNumericGradeEarned", EmitDefaultValue = false)]
        public double? FinalNumericGradeEarned { get; set; }

        [DataMember(Name = "finalLetterGradeEarned", EmitDefaultValue = false)]
        public string FinalLetterGradeEarned { get; set; }

        [DataMember(Name = "whenTakenGradeLevelDescriptor", EmitDefaultValue = false)]
        public string WhenTakenGradeLevelDescriptor { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "courseAttemptResultDescriptor", EmitDefaultValue = false)]
        public string CourseAttemptResultDescriptor { get; set; }

        [DataMember(Name = "courseReference", EmitDefaultValue = false)]
        public RalvoBexCourseReference CourseReference { get; set; }

        [DataMember(Name = "courseTitle", EmitDefaultValue = false)]
        public string CourseTitle { get; set; }

        [DataMember(Name = "earnedCredits", EmitDefaultValue = false)]
        public double? EarnedCredits { get; set; }

        [DataMember(Name = "alternativeCourseCode", EmitDefaultValue = false)]
        public string AlternativeCourseCode { get; set; }

        /// <summary>
        /// Because the class carries DataContract, Newtonsoft writes only the DataMember
        /// properties, and it uses their attribute names rather than the C# names; being virtual, a
        /// subclass can override what is produced.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
