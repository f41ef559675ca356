using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexCourseReference() { }

        public RalvoBexCourseReference(string courseCode = default, int? educationOrganizationId = default, object unused2 = null)
        {
            this.CourseCode = courseCode;
            this.EducationOrganizationId = educationOrganizationId;
        }

        [DataMember(Name = "courseCode", EmitDefaultValue = false)]
        public string CourseCode { get; set; }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public int? EducationOrganizationId { get; set; }
    }
}
