/*
 * Wraps one reference to a student discipline incident behavior association as an item of a
 * discipline action's list of such associations. The class holds that single reference and nothing
 * else.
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
    /// RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation" /> class.
        /// </summary>
        public RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation() { }

        /// <summary>
        /// The default leaves the reference null, and since the null member is omitted, the wrapper
        /// then serializes as an object with no properties.
        /// </summary>
        public RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation(RalvoBexStudentDisciplineIncidentBehaviorAssociationReference studentDisciplineIncidentBehaviorAssociationReference = default)
        {
            this.StudentDisciplineIncidentBehaviorAssociationReference = studentDisciplineIncidentBehaviorAssociationReference;
        }

        /// <summary>
        /// The instance the caller passed is kept without a copy, so a reference object shared by
        /// several wrappers changes in all of them at once.
        /// </summary>
        [DataMember(Name = "studentDisciplineIncidentBehaviorAssociationReference", EmitDefaultValue = false)]
        public RalvoBexStudentDisciplineIncidentBehaviorAssociationReference StudentDisciplineIncidentBehaviorAssociationReference { get; set; }
    }
}
