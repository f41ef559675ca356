/*
 * Wraps one participation code descriptor so a behavior association can hold a list of them; a
 * null descriptor is left out when serialized.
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
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode" /> class.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode() { }

        /// <summary>
        /// Stores the descriptor as given, with no validation, so null or empty strings are
        /// accepted.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode(string disciplineIncidentParticipationCodeDescriptor = default)
        {
            this.DisciplineIncidentParticipationCodeDescriptor = disciplineIncidentParticipationCodeDescriptor;
        }

        /// <summary>
        /// Written under the key disciplineIncidentParticipationCodeDescriptor; with no ToJson
        /// here, the output comes from whatever serializes the containing object.
        /// </summary>
        [DataMember(Name = "disciplineIncidentParticipationCodeDescriptor", EmitDefaultValue = false)]
        public string DisciplineIncidentParticipationCodeDescriptor { get; set; }
    }
}
