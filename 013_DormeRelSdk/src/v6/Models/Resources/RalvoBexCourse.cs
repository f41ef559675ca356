/*
 * Data contract for a course record with a code, title, description, lists of identification codes
 * and level characteristics, and an education organization reference. Every member is serialized
 * under the camel-case name in its DataMember attribute and omitted when null. No constructor is
 * declared, so instances start with all members null and are filled by setters or deserialization.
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
    /// RalvoBexCourse
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourse
    {
        [DataMember(Name = "courseCode", EmitDefaultValue = false)]
        public string CourseCode { get; set; }

        /// <summary>
        /// Holds nested identification-code objects; a null list is omitted from output, while an
        /// empty list is still written.
        /// </summary>
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexCourseIdentificationCode> IdentificationCodes { get; set; }

        [DataMember(Name = "courseTitle", EmitDefaultValue = false)]
        public string CourseTitle { get; set; }

        [DataMember(Name = "courseDescription", EmitDefaultValue = false)]
        public string CourseDescription { get; set; }

        [DataMember(Name = "levelCharacteristics", EmitDefaultValue = false)]
        public List<RalvoBexCourseLevelCharacteristic> LevelCharacteristics { get; set; }

        /// <summary>
        /// Links the course to its owning education organization through a separate reference
        /// object.
        /// </summary>
        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }
    }
}
