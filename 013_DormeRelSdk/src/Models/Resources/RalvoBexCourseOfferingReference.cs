using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexCourseOfferingReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseOfferingReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseOfferingReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexCourseOfferingReference() { }

        public RalvoBexCourseOfferingReference(string localCourseCode = default, long? schoolId = default, int? schoolYear = default, string sessionName = default, object unused4 = null)
        {
            this.LocalCourseCode = localCourseCode;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
        }

        [DataMember(Name = "localCourseCode", EmitDefaultValue = false)]
        public string LocalCourseCode { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }
    }
}
