/*
 * Identifies a student-to-incident link by three key values: the incident identifier, the school
 * id and the student unique id. The constructor stores them without checks, and each null value is
 * omitted from serialized output.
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
    /// RalvoBexStudentDisciplineIncidentAssociationReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentAssociationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentAssociationReference" /> class.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociationReference() { }

        /// <summary>
        /// The school id is long? here, as in the section and behavior references. A SchoolId taken
        /// from this class must be narrowed before it can go into the academic record reference,
        /// whose schoolId is int?.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociationReference(string incidentIdentifier = default, long? schoolId = default, string studentUniqueId = default)
        {
            this.IncidentIdentifier = incidentIdentifier;
            this.SchoolId = schoolId;
            this.StudentUniqueId = studentUniqueId;
        }

        [DataMember(Name = "incidentIdentifier", EmitDefaultValue = false)]
        public string IncidentIdentifier { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }
    }
}
