/*
 * Identifies one student behavior in an incident by four key values: the behavior descriptor, the
 * incident identifier, the school id and the student unique id. These are the three fields of the
 * incident association reference plus the behavior descriptor. The constructor copies all four
 * without checks, and null values are left out of serialized output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociationReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentBehaviorAssociationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentBehaviorAssociationReference" /> class.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationReference() { }

        /// <summary>
        /// The parameters begin with behaviorDescriptor, an order that differs from the declaration
        /// order of the properties. Positional callers must follow this parameter list, not the
        /// property list.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationReference(string behaviorDescriptor = default, string incidentIdentifier = default, long? schoolId = default, string studentUniqueId = default)
        {
            this.BehaviorDescriptor = behaviorDescriptor;
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
            this.StudentUniqueId = studentUniqueId;
        }

        [DataMember(Name = "incidentIdentifier", EmitDefaultValue = false)]
        public string IncidentIdentifier { get; set; }

        [DataMember(Name = "behaviorDescriptor", EmitDefaultValue = false)]
        public string BehaviorDescriptor { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }
    }
}
