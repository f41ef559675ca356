/*
 * Describes one behavior within a student's discipline incident link as a descriptor plus a
 * free-text detail. Instances sit in the Behaviors list of
 * RalvoBexStudentDisciplineIncidentAssociation and are written as nested objects when that parent
 * is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentDisciplineIncidentAssociationBehavior
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentAssociationBehavior
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentAssociationBehavior" /> class.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociationBehavior() { }

        /// <summary>
        /// Both values are stored as given with no checks. A null argument leaves that key out of
        /// the serialized JSON, so passing neither yields {}.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociationBehavior(string behaviorDescriptor = default, string behaviorDetailedDescription = default)
        {
            this.BehaviorDescriptor = behaviorDescriptor;
            this.BehaviorDetailedDescription = behaviorDetailedDescription;
        }

        [DataMember(Name = "behaviorDetailedDescription", EmitDefaultValue = false)]
        public string BehaviorDetailedDescription { get; set; }

        [DataMember(Name = "behaviorDescriptor", EmitDefaultValue = false)]
        public string BehaviorDescriptor { get; set; }
    }
}
