/*
 * Wraps one reference to a student discipline incident association so that a discipline action can
 * hold a list of them. The class carries only that reference and has no behaviour of its own.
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
    /// RalvoBexDisciplineActionStudentDisciplineIncidentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineActionStudentDisciplineIncidentAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineActionStudentDisciplineIncidentAssociation" /> class.
        /// </summary>
        public RalvoBexDisciplineActionStudentDisciplineIncidentAssociation() { }

        /// <summary>
        /// The reference object passed in is stored as is, not copied, so changes made later
        /// through the caller's variable show up here too.
        /// </summary>
        public RalvoBexDisciplineActionStudentDisciplineIncidentAssociation(RalvoBexStudentDisciplineIncidentAssociationReference studentDisciplineIncidentAssociationReference = default)
        {
            this.StudentDisciplineIncidentAssociationReference = studentDisciplineIncidentAssociationReference;
        }

        [DataMember(Name = "studentDisciplineIncidentAssociationReference", EmitDefaultValue = false)]
        public RalvoBexStudentDisciplineIncidentAssociationReference StudentDisciplineIncidentAssociationReference { get; set; }
    }
}
