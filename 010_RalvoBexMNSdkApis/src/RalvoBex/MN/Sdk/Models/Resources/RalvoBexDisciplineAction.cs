/*
 * Holds a discipline action's id and its links to student discipline incident behavior
 * associations. With no explicit constructor, both are set only through the properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexDisciplineAction
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentDisciplineIncidentBehaviorAssociations", EmitDefaultValue = false)]
        public List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> StudentDisciplineIncidentBehaviorAssociations { get; set; }
    }
}
