/*
 * Identifies a section by local course code, school id, school year, section identifier and
 * session name, which lets other records point at a section without embedding it.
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
    /// RalvoBexSectionReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexSectionReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionReference" /> class.
        /// </summary>
        public RalvoBexSectionReference() { }

        /// <summary>
        /// Every part of the key is optional. The constructor accepts any subset and performs no
        /// checks.
        /// </summary>
        public RalvoBexSectionReference(string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sectionIdentifier = default, string sessionName = default)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SectionIdentifier = sectionIdentifier;
            this.SessionName = sessionName;
        }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "sectionIdentifier", EmitDefaultValue = false)]
        public string SectionIdentifier { get; set; }

        /// <summary>
        /// SchoolId is long? and SchoolYear is int?, the same types used in
        /// RalvoBexGradingPeriodReference and RalvoBexSessionReference, so these values copy
        /// between the keys directly.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }
    }
}
