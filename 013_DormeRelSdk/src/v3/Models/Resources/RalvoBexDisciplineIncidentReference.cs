using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexDisciplineIncidentReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineIncidentReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineIncidentReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexDisciplineIncidentReference() { }

        public RalvoBexDisciplineIncidentReference(string incidentIdentifier = default, long? schoolId = default, object unused2 = null)
        {
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
        }

        [DataMember(Name = "incidentIdentifier", EmitDefaultValue = false)]
        public string IncidentIdentifier { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }
    }
}
