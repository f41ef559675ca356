/*
 * Models a course section: its identifier and name, the course offering it belongs to, the school
 * where it meets, level characteristics, programs, and instruction language and medium. The
 * constructor fills seven properties from its named arguments, and the others are set afterwards
 * through their setters. ToJson serializes the section to indented JSON using the DataMember
 * names.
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
    /// RalvoBexSection
    /// </summary>
    [DataContract]
    public partial class RalvoBexSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSection" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexSection() { }

        /// <summary>
        /// Assigns only sectionIdentifier, sectionName, courseOfferingReference,
        /// locationSchoolReference, courseLevelCharacteristics and the two descriptors. Id,
        /// SequenceOfCourse and Programs stay null until they are set directly.
        /// </summary>
        public RalvoBexSection(string sectionIdentifier = default, string sectionName = default, RalvoBexCourseOfferingReference courseOfferingReference = default, object unused3 = null, RalvoBexSchoolReference locationSchoolReference = default, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, List<RalvoBexSectionCourseLevelCharacteristic> courseLevelCharacteristics = default, object unused11 = null, string instructionLanguageDescriptor = default, string mediumOfInstructionDescriptor = default)
        {
            this.SectionIdentifier = sectionIdentifier;
            this.SectionName = sectionName;
            this.CourseOfferingReference = courseOfferingReference;
            this.LocationSchoolReference = locationSchoolReference;
            this.CourseLevelCharacteristics = courseLevelCharacteristics;
            this.InstructionLanguageDescriptor = instructionLanguageDescriptor;
            this.MediumOfInstructionDescriptor = mediumOfInstructionDescriptor;
        }

        [DataMember(Name = "courseOfferingReference", EmitDefaultValue = false)]
        public RalvoBexCourseOfferingReference CourseOfferingReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Nullable, so an unset sequence is omitted from the JSON while a sequence of 0 is still
        /// written.
        /// </summary>
        [DataMember(Name = "sequenceOfCourse", EmitDefaultValue = false)]
        public int? SequenceOfCourse { get; set; }

        /// <summary>
        /// Each entry wraps one RalvoBexProgramReference, so a program is identified here by
        /// organization id, name and type descriptor.
        /// </summary>
        [DataMember(Name = "programs", EmitDefaultValue = false)]
        public List<RalvoBexSectionProgram> Programs { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        [DataMember(Name = "sectionName", EmitDefaultValue = false)]
        public string SectionName { get; set; }

        [DataMember(Name = "locationSchoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference LocationSchoolReference { get; set; }

        /// <summary>
        /// The list is kept by reference, so items added to the caller's list after construction
        /// also change this section.
        /// </summary>
        [DataMember(Name = "courseLevelCharacteristics", EmitDefaultValue = false)]
        public List<RalvoBexSectionCourseLevelCharacteristic> CourseLevelCharacteristics { get; set; }

        [DataMember(Name = "instructionLanguageDescriptor", EmitDefaultValue = false)]
        public string InstructionLanguageDescriptor { get; set; }

        [DataMember(Name = "mediumOfInstructionDescriptor", EmitDefaultValue = false)]
        public string MediumOfInstructionDescriptor { get; set; }

        /// <summary>
        /// Null properties are skipped. With only the constructor's values set, the keys id,
        /// sequenceOfCourse and programs do not appear.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
