/*
 * Models a course resource for JSON exchange. The wide positional constructor copies eleven of its
 * arguments into properties, each property carries a data-member name, and ToJson writes the
 * instance with Newtonsoft.Json. Because the class is a data contract, only members marked with
 * DataMember are serialized, under the names given there, and any member that is null is left out.
 * Ext and LearningStandards are never set by the constructor and must be assigned afterwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourse" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCourse() { }

        /// <summary>
        /// Arguments map by position, so callers must keep the exact slot order: courseTitle is the
        /// eleventh argument and sequenceLimit the twenty-fourth. Named arguments avoid
        /// miscounting; for example, new RalvoBexCourse(id: "c1", courseTitle: "Algebra") leaves
        /// every other property null.
        /// </summary>
        public RalvoBexCourse(string id = default, string courseCode = default, List<RalvoBexCourseIdentificationCode> identificationCodes = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, object unused4 = null, object unused5 = null, object unused6 = null, string courseDefinedByDescriptor = default, string courseDescription = default, object unused9 = null, string courseTitle = default, object unused11 = null, bool? highSchoolCourseRequirement = default, object unused13 = null, object unused14 = null, List<RalvoBexCourseLevelCharacteristic> levelCharacteristics = default, object unused16 = null, object unused17 = null, double? maximumAvailableCredits = default, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, int? sequenceLimit = default, object unused24 = null, object unused25 = null, object unused26 = null, object unused27 = null)
        {
            this.Id = id;
            this.CourseCode = courseCode;
            // The list is stored by reference, so later changes to the caller's list show up in
            // this object and in its JSON.
            this.IdentificationCodes = identificationCodes;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.CourseDefinedByDescriptor = courseDefinedByDescriptor;
            this.CourseDescription = courseDescription;
            this.CourseTitle = courseTitle;
            this.HighSchoolCourseRequirement = highSchoolCourseRequirement;
            this.LevelCharacteristics = levelCharacteristics;
            this.MaximumAvailableCredits = maximumAvailableCredits;
            this.SequenceLimit = sequenceLimit;
        }

        /// <summary>
        /// Not set by the constructor; assign it directly to send extension data under "_ext".
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public CourseExtensions Ext { get; set; }

        /// <summary>
        /// Like Ext, this can only be filled through its setter.
        /// </summary>
        [DataMember(Name = "learningStandards", EmitDefaultValue = false)]
        public List<RalvoBexCourseLearningStandard> LearningStandards { get; set; }

        [DataMember(Name = "levelCharacteristics", EmitDefaultValue = false)]
        public List<RalvoBexCourseLevelCharacteristic> LevelCharacteristics { get; set; }

        [DataMember(Name = "courseTitle", EmitDefaultValue = false)]
        public string CourseTitle { get; set; }

        [DataMember(Name = "courseDescription", EmitDefaultValue = false)]
        public string CourseDescription { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "courseCode", EmitDefaultValue = false)]
        public string CourseCode { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexCourseIdentificationCode> IdentificationCodes { get; set; }

        [DataMember(Name = "courseDefinedByDescriptor", EmitDefaultValue = false)]
        public string CourseDefinedByDescriptor { get; set; }

        /// <summary>
        /// Nullable so an unset requirement is omitted; an explicit false is still written, because
        /// only null counts as the default here.
        /// </summary>
        [DataMember(Name = "highSchoolCourseRequirement", EmitDefaultValue = false)]
        public bool? HighSchoolCourseRequirement { get; set; }

        [DataMember(Name = "maximumAvailableCredits", EmitDefaultValue = false)]
        public double? MaximumAvailableCredits { get; set; }

        [DataMember(Name = "sequenceLimit", EmitDefaultValue = false)]
        public int? SequenceLimit { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Indented output uses the data-member names and skips null members. In the example
            // with only id and courseTitle set, the result is an object with just "id" and
            // "courseTitle".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
