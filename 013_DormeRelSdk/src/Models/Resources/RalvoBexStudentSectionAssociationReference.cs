/*
 * Carries seven values naming a student, a local course code, a section, a session, a begin date,
 * a school and a school year. Every member is nullable and marked EmitDefaultValue = false. Any
 * value left unset is therefore omitted from serialized output rather than written as null.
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
    /// RalvoBexStudentSectionAssociationReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSectionAssociationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSectionAssociationReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference() { }

        /// <summary>
        /// Positional arguments follow this order, not the property order below: beginDate,
        /// localCourseCode, schoolId, schoolYear, sectionIdentifier, sessionName, studentUniqueId.
        /// For example, a call with (d, "C1", 10) sets BeginDate, LocalCourseCode and SchoolId and
        /// leaves the other four null.
        /// </summary>
        public RalvoBexStudentSectionAssociationReference(DateTime? beginDate = default, string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default, string studentUniqueId = default, object unused7 = null)
        {
            this.BeginDate = beginDate;
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
            this.StudentUniqueId = studentUniqueId;
        }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }

        /// <summary>
        /// Unlike the other members, this date passes through SwaggerDateConverter when Json.NET
        /// reads or writes it, so its JSON text form is set by that converter.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// SchoolId is a long? and SchoolYear below is an int?. A zero in either is still written,
        /// because only null counts as the default for a nullable type.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
