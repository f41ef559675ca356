/*
 * Identifies a session by school id, school year and session name, the same three parts that
 * RalvoBexSectionReference carries alongside its course and section keys.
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
    /// RalvoBexSessionReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexSessionReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSessionReference" /> class.
        /// </summary>
        public RalvoBexSessionReference() { }

        /// <summary>
        /// The parameters run schoolId, schoolYear, sessionName, which differs from the declared
        /// property order, so callers passing arguments by position must follow the parameter list.
        /// </summary>
        public RalvoBexSessionReference(long? schoolId = default, int? schoolYear = default, string sessionName = default)
        {
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
            this.SessionName = sessionName;
        }

        /// <summary>
        /// Left out of the JSON when null, so a key built from ids alone serializes with only
        /// schoolId and schoolYear.
        /// </summary>
        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
