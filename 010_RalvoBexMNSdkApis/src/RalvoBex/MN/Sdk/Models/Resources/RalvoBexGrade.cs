/*
 * Models a grade tied to a grading period and a student section association. The constructor sets
 * the id, the grade type, both references and the extension block, while LetterGradeEarned is set
 * only through its property. ToJson writes the members under their data-member names as indented
 * JSON, leaving out nulls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexGrade
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGrade" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexGrade() { }

        /// <summary>
        /// The extension block is the thirteenth argument, after eight ignored slots, so a
        /// positional call must supply twelve values first. Naming it as ext: avoids the count.
        /// </summary>
        public RalvoBexGrade(string id = default, string gradeTypeDescriptor = default, RalvoBexGradingPeriodReference gradingPeriodReference = default, RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = default, object unused4 = null, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, GradeExtensions ext = default)
        {
            this.Id = id;
            this.GradeTypeDescriptor = gradeTypeDescriptor;
            this.GradingPeriodReference = gradingPeriodReference;
            this.StudentSectionAssociationReference = studentSectionAssociationReference;
            this.Ext = ext;
        }

        /// <summary>
        /// Not a constructor parameter; it stays null, and absent from the JSON, until assigned.
        /// </summary>
        [DataMember(Name = "letterGradeEarned", EmitDefaultValue = false)]
        public string LetterGradeEarned { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "gradeTypeDescriptor", EmitDefaultValue = false)]
        public string GradeTypeDescriptor { get; set; }

        [DataMember(Name = "gradingPeriodReference", EmitDefaultValue = false)]
        public RalvoBexGradingPeriodReference GradingPeriodReference { get; set; }

        [DataMember(Name = "studentSectionAssociationReference", EmitDefaultValue = false)]
        public RalvoBexStudentSectionAssociationReference StudentSectionAssociationReference { get; set; }

        /// <summary>
        /// Serialized under "_ext" rather than under the property name.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public GradeExtensions Ext { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
