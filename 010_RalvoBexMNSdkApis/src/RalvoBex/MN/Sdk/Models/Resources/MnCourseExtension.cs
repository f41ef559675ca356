/*
 * Gathers course-level extension data: three descriptor strings, a nullable sequence limit and
 * four lists of MnCourseLevelType, MnCourseCurriculumUsed, MnCourseAssessmentTool and
 * MnCourseProgram items. The constructor fills seven of the eight properties, and the remaining
 * one is set only through its setter or by deserialization. Every member is serialized under its
 * camelCase name and omitted while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseExtension" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public MnCourseExtension() { }

        /// <summary>
        /// Each list is stored by reference, so adding to the caller's list after construction also
        /// changes what this object serializes.
        /// </summary>
        public MnCourseExtension(string earlyEducationCourseLocationDescriptor = default, string standardAddressedDescriptor = default, object unused2 = null, int? sequenceLimit = default, List<MnCourseAssessmentTool> assessmentTools = default, List<MnCourseCurriculumUsed> curriculumUseds = default, List<MnCourseLevelType> levelTypes = default, List<MnCourseProgram> programs = default)
        {
            this.EarlyEducationCourseLocationDescriptor = earlyEducationCourseLocationDescriptor;
            this.StandardAddressedDescriptor = standardAddressedDescriptor;
            this.SequenceLimit = sequenceLimit;
            this.AssessmentTools = assessmentTools;
            this.CurriculumUseds = curriculumUseds;
            this.LevelTypes = levelTypes;
            this.Programs = programs;
        }

        /// <summary>
        /// An empty list is not the default value, so it is written as [], whereas a null list
        /// omits the key altogether.
        /// </summary>
        [DataMember(Name = "levelTypes", EmitDefaultValue = false)]
        public List<MnCourseLevelType> LevelTypes { get; set; }

        [DataMember(Name = "standardAddressedDescriptor", EmitDefaultValue = false)]
        public string StandardAddressedDescriptor { get; set; }

        [DataMember(Name = "curriculumUseds", EmitDefaultValue = false)]
        public List<MnCourseCurriculumUsed> CurriculumUseds { get; set; }

        [DataMember(Name = "assessmentTools", EmitDefaultValue = false)]
        public List<MnCourseAssessmentTool> AssessmentTools { get; set; }

        [DataMember(Name = "programs", EmitDefaultValue = false)]
        public List<MnCourseProgram> Programs { get; set; }

        [DataMember(Name = "earlyEducationCourseLocationDescriptor", EmitDefaultValue = false)]
        public string EarlyEducationCourseLocationDescriptor { get; set; }

        /// <summary>
        /// No constructor parameter sets this, so it stays null, and absent from the JSON, until
        /// assigned.
        /// </summary>
        [DataMember(Name = "careerClusterDescriptor", EmitDefaultValue = false)]
        public string CareerClusterDescriptor { get; set; }

        /// <summary>
        /// Nullable int: 0 is emitted, and only null is skipped.
        /// </summary>
        [DataMember(Name = "sequenceLimit", EmitDefaultValue = false)]
        public int? SequenceLimit { get; set; }
    }
}
