/*
 * Groups five values: school id, school year, local course code, section identifier and session
 * name. The constructor fills all five, and each is dropped from the output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSectionReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionReference" /> class.
        /// </summary>
        public RalvoBexSectionReference() { }

        /// <summary>
        /// The parameter order differs from the property declaration order, with localCourseCode
        /// first and schoolId second, so positional callers must follow the constructor, not the
        /// property list.
        /// </summary>
        public RalvoBexSectionReference(string localCourseCode = default, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
        }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        /// <summary>
        /// An int? like SchoolId, so a school year of 0 is still written and only null is left out.
        /// </summary>
        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }
    }
}
