/*
 * Holds one section record as a data contract whose properties map to camel-case JSON names and
 * drop out of the output while null. The wide constructor takes positional arguments and copies
 * nine of them into properties. ToJson writes the object through Json.NET, which follows the
 * DataMember names and the omit-when-null rule, and writes the two lists as JSON arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSection" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexSection() { }

        /// <summary>
        /// Kept and placeholder parameters alternate in a fixed order. For example, characteristics
        /// is the ninth argument, so a positional call must fill unused3 through unused7 first,
        /// while named arguments skip them. Because the placeholders are typed object, a value
        /// shifted one slot still compiles and lands in the wrong place.
        /// </summary>
        public RalvoBexSection(string id = default, string sectionIdentifier = default, RalvoBexCourseOfferingReference courseOfferingReference = default, object unused3 = null, object unused4 = null, object unused5 = null, object unused6 = null, object unused7 = null, List<RalvoBexSectionCharacteristic> characteristics = default, List<RalvoBexSectionClassPeriod> classPeriods = default, object unused10 = null, object unused11 = null, string instructionLanguageDescriptor = default, string mediumOfInstructionDescriptor = default, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, int? sequenceOfCourse = default, object unused20 = null, SectionExtensions ext = default)
        {
            this.Id = id;
            this.SectionIdentifier = sectionIdentifier;
            this.CourseOfferingReference = courseOfferingReference;
            // The caller's list instances are stored, not copied, so later changes to them show up
            // here and in the ToJson output.
            this.Characteristics = characteristics;
            this.ClassPeriods = classPeriods;
            this.InstructionLanguageDescriptor = instructionLanguageDescriptor;
            this.MediumOfInstructionDescriptor = mediumOfInstructionDescriptor;
            this.SequenceOfCourse = sequenceOfCourse;
            this.Ext = ext;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "courseOfferingReference", EmitDefaultValue = false)]
        public RalvoBexCourseOfferingReference CourseOfferingReference { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        [DataMember(Name = "characteristics", EmitDefaultValue = false)]
        public List<RalvoBexSectionCharacteristic> Characteristics { get; set; }

        [DataMember(Name = "classPeriods", EmitDefaultValue = false)]
        public List<RalvoBexSectionClassPeriod> ClassPeriods { get; set; }

        [DataMember(Name = "instructionLanguageDescriptor", EmitDefaultValue = false)]
        public string InstructionLanguageDescriptor { get; set; }

        [DataMember(Name = "mediumOfInstructionDescriptor", EmitDefaultValue = false)]
        public string MediumOfInstructionDescriptor { get; set; }

        /// <summary>
        /// Null is omitted from the output, but 0 is written, because the omit rule compares
        /// against the nullable default, which is null.
        /// </summary>
        [DataMember(Name = "sequenceOfCourse", EmitDefaultValue = false)]
        public int? SequenceOfCourse { get; set; }

        /// <summary>
        /// Serialized under the leading-underscore name "_ext", not "ext".
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public SectionExtensions Ext { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // The indented output spans several lines; properties that are still null are left out
            // entirely rather than written as null.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
