/*
 * Data contract carrying only an incident identifier string, mapped to "incidentIdentifier" and
 * left out of the output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentDisciplineIncidentBehaviorAssociationReference
    {
        [DataMember(Name = "incidentIdentifier", EmitDefaultValue = false)]
        public string IncidentIdentifier { get; set; }
    }
}
