/*
 * Holds one link between a student and a discipline incident as a data-contract model. The
 * constructor copies its arguments into properties. ToJson turns the object, with its nested
 * references and behavior list, into indented JSON under the DataMember key names, and leaves out
 * any property that is null.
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
    /// RalvoBexStudentDisciplineIncidentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociation() { }

        /// <summary>
        /// Ext has no parameter here, so after this call it stays null until it is assigned or
        /// filled by deserialization.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentAssociation(string id = default, RalvoBexDisciplineIncidentReference disciplineIncidentReference = default, RalvoBexStudentReference studentReference = default, List<RalvoBexStudentDisciplineIncidentAssociationBehavior> behaviors = default, string studentParticipationCodeDescriptor = default, object unused5 = null)
        {
            this.Id = id;
            this.DisciplineIncidentReference = disciplineIncidentReference;
            this.StudentReference = studentReference;
            // The caller's list object is stored as is, not copied, so items added to it later
            // also appear here and in ToJson output.
            this.Behaviors = behaviors;
            this.StudentParticipationCodeDescriptor = studentParticipationCodeDescriptor;
        }

        /// <summary>
        /// JSON keys come from the DataMember names, not the C# names: StudentReference is written
        /// as "studentReference".
        /// </summary>
        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Serialized under the "_ext" key, and only when it is not null.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentDisciplineIncidentAssociationExtensions Ext { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "disciplineIncidentReference", EmitDefaultValue = false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }

        /// <summary>
        /// An empty list is not the default value, so it is written as "behaviors": [], while a
        /// null list writes no key at all.
        /// </summary>
        [DataMember(Name = "behaviors", EmitDefaultValue = false)]
        public List<RalvoBexStudentDisciplineIncidentAssociationBehavior> Behaviors { get; set; }

        [DataMember(Name = "studentParticipationCodeDescriptor", EmitDefaultValue = false)]
        public string StudentParticipationCodeDescriptor { get; set; }

        /// <summary>
        /// Virtual, so a subclass can replace the output. No settings are passed, so JsonConvert's
        /// global default settings, if any are set, apply together with the DataContract
        /// attributes.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
