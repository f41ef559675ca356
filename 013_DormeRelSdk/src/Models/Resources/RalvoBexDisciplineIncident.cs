/*
 * Data contract for a discipline incident, identified by an incident identifier and a school
 * reference, with an id and an incident date. ToJson writes it as indented JSON without null
 * members.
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
    /// RalvoBexDisciplineIncident
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineIncident
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineIncident" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexDisciplineIncident() { }

        /// <summary>
        /// Only positions 0, 1, 2 and 7 are kept: id, incidentIdentifier, schoolReference and
        /// incidentDate. The others are dropped, so incidentDate must be passed eighth or by name.
        /// </summary>
        public RalvoBexDisciplineIncident(string id = default, string incidentIdentifier = default, RalvoBexSchoolReference schoolReference = default, object unused3 = null, object unused4 = null, object unused5 = null, object unused6 = null, DateTime? incidentDate = default, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null)
        {
            this.Id = id;
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolReference = schoolReference;
            this.IncidentDate = incidentDate;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "incidentIdentifier", EmitDefaultValue = false)]
        public string IncidentIdentifier { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        /// <summary>
        /// Converted by SwaggerDateConverter, in the same way as
        /// RalvoBexDisciplineAction.DisciplineDate.
        /// </summary>
        [DataMember(Name = "incidentDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? IncidentDate { get; set; }

        public virtual string ToJson()
        {
            // Writes only the DataMember properties. For example, an incident with identifier
            // "I-7" and everything else null gives {"incidentIdentifier": "I-7"}.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
