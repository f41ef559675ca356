/*
 * Holds one grade record: grade type, grading period and student section references, letter and
 * numeric grades and a conversion descriptor. It is filled through the constructor or the setters.
 * ToJson turns it into indented JSON and writes only those DataMember properties that are not
 * null.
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
    /// RalvoBexGrade
    /// </summary>
    [DataContract]
    public partial class RalvoBexGrade
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGrade" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexGrade() { }

        /// <summary>
        /// Only seven of the thirteen parameters are kept. The unused ones fill positions 4 to 7
        /// and 11 to 12, so a positional call reaches letterGradeEarned only as the ninth argument;
        /// named arguments avoid counting placeholders.
        /// </summary>
        public RalvoBexGrade(string id = default, string gradeTypeDescriptor = default, RalvoBexGradingPeriodReference gradingPeriodReference = default, RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = default, object unused4 = null, object unused5 = null, object unused6 = null, object unused7 = null, string letterGradeEarned = default, double? numericGradeEarned = default, string performanceBaseConversionDescriptor = default, object unused11 = null, object unused12 = null)
        {
            this.Id = id;
            this.GradeTypeDescriptor = gradeTypeDescriptor;
            this.GradingPeriodReference = gradingPeriodReference;
            this.StudentSectionAssociationReference = studentSectionAssociationReference;
            this.LetterGradeEarned = letterGradeEarned;
            this.NumericGradeEarned = numericGradeEarned;
            this.PerformanceBaseConversionDescriptor = performanceBaseConversionDescriptor;
        }

        [DataMember(Name = "studentSectionAssociationReference", EmitDefaultValue = false)]
        public RalvoBexStudentSectionAssociationReference StudentSectionAssociationReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Ext has no constructor parameter and appears in JSON as _ext only once a caller assigns
        /// it.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public GradeExtensions Ext { get; set; }

        [DataMember(Name = "gradeTypeDescriptor", EmitDefaultValue = false)]
        public string GradeTypeDescriptor { get; set; }

        [DataMember(Name = "gradingPeriodReference", EmitDefaultValue = false)]
        public RalvoBexGradingPeriodReference GradingPeriodReference { get; set; }

        /// <summary>
        /// LetterGradeEarned and NumericGradeEarned are independent; nothing here keeps them
        /// consistent, and either may be null and then left out.
        /// </summary>
        [DataMember(Name = "letterGradeEarned", EmitDefaultValue = false)]
        public string LetterGradeEarned { get; set; }

        [DataMember(Name = "numericGradeEarned", EmitDefaultValue = false)]
        public double? NumericGradeEarned { get; set; }

        [DataMember(Name = "performanceBaseConversionDescriptor", EmitDefaultValue = false)]
        public string PerformanceBaseConversionDescriptor { get; set; }

        /// <summary>
        /// Serializes the nested grading period and section references too, each under its own
        /// DataMember names.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
