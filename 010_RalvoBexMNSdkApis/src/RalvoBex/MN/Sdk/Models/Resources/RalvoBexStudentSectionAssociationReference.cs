/*
 * Groups seven values of a student-section association (begin date, local course code, school ID,
 * school year, section identifier, session name and student unique ID) as a data contract. It has
 * no Id and no ToJson of its own, and any null value is left out of the JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSectionAssociationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSectionAssociationReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference() { }

        /// <summary>
        /// Positional callers must pass studentUniqueId seventh; the eighth slot, unused7, is
        /// dropped.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference(DateTime? beginDate = default, string localCourseCode = default, int? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default, string studentUniqueId = default, object unused7 = null)
        {
            this.BeginDate = beginDate;
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
            this.StudentUniqueId = studentUniqueId;
        }

        /// <summary>
        /// Routed through SwaggerDateConverter instead of the serializer's default date handling.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        /// <summary>
        /// Nullable int: null means unset and is skipped, but an explicit 0 is still written.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }
    }
}
