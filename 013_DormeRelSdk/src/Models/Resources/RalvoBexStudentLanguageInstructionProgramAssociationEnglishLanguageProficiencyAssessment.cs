/*
 * Describes one English-proficiency assessment entry held in the language-instruction
 * association's list. It has no ToJson of its own and is serialized as part of the object that
 * contains it. Each value is a string or a reference, set through the constructor or directly, and
 * null values are omitted from the JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment" /> class.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment() { }

        /// <summary>
        /// Every parameter is optional. For example, a call that passes only assessmentTitle: "x"
        /// sets that one field and leaves the other four null, so assessmentTitle is the only key
        /// in the JSON.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationEnglishLanguageProficiencyAssessment(string monitoredDescriptor = default, string assessmentIdentifier = default, string proficiencyDescriptor = default, string assessmentTitle = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default)
        {
            this.MonitoredDescriptor = monitoredDescriptor;
            this.AssessmentIdentifier = assessmentIdentifier;
            this.ProficiencyDescriptor = proficiencyDescriptor;
            this.AssessmentTitle = assessmentTitle;
            this.SchoolYearTypeReference = schoolYearTypeReference;
        }

        [DataMember(Name = "monitoredDescriptor", EmitDefaultValue = false)]
        public string MonitoredDescriptor { get; set; }

        [DataMember(Name = "assessmentIdentifier", EmitDefaultValue = false)]
        public string AssessmentIdentifier { get; set; }

        [DataMember(Name = "proficiencyDescriptor", EmitDefaultValue = false)]
        public string ProficiencyDescriptor { get; set; }

        [DataMember(Name = "assessmentTitle", EmitDefaultValue = false)]
        public string AssessmentTitle { get; set; }

        /// <summary>
        /// When non-null, this is written as a nested object under the schoolYearTypeReference key.
        /// </summary>
        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }
    }
}
