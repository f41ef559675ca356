/*
 * Data contract identifying a course by its code plus a nullable education organization id; null
 * members are omitted.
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
    /// RalvoBexCourseReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseReference" /> class.
        /// </summary>
        public RalvoBexCourseReference() { }

        /// <summary>
        /// The second argument, courseCode_system, is stored in EducationOrganizationId. So new
        /// RalvoBexCourseReference("ALG1", 255) serializes as courseCode "ALG1" and
        /// educationOrganizationId 255.
        /// </summary>
        public RalvoBexCourseReference(string courseCode = default, long? courseCode_system = default)
        {
            this.CourseCode = courseCode;
            this.EducationOrganizationId = courseCode_system;
        }

        [DataMember(Name = "courseCode", EmitDefaultValue = false)]
        public string CourseCode { get; set; }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public long? EducationOrganizationId { get; set; }
    }
}
