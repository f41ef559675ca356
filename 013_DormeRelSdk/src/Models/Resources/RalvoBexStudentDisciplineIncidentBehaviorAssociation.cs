/*
 * Models a student's behavior in a discipline incident: references to the student and the
 * incident, a behavior descriptor, a free-text description, a list of participation codes and an
 * extension object under "_ext". Two constructors fill the same seven properties and differ only
 * in whether three object placeholder slots come before the extension argument. ToJson writes the
 * non-null members as indented JSON.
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
    /// RalvoBexStudentDisciplineIncidentBehaviorAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentBehaviorAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentDisciplineIncidentBehaviorAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociation() { }

        /// <summary>
        /// Stores the first six arguments and ext, the tenth; the three object slots between them
        /// are discarded.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociation(string id = default, string behaviorDescriptor = default, RalvoBexDisciplineIncidentReference disciplineIncidentReference = default, RalvoBexStudentReference studentReference = default, string behaviorDetailedDescription = default, List<RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> disciplineIncidentParticipationCodes = default, object unused6 = null, object unused7 = null, object unused8 = null, StudentDisciplineIncidentBehaviorAssociationExtensions ext = default)
        {
            this.Id = id;
            this.BehaviorDescriptor = behaviorDescriptor;
            this.DisciplineIncidentReference = disciplineIncidentReference;
            this.StudentReference = studentReference;
            this.BehaviorDetailedDescription = behaviorDetailedDescription;
            this.DisciplineIncidentParticipationCodes = disciplineIncidentParticipationCodes;
            this.Ext = ext;
        }

        /// <summary>
        /// Takes the extension seventh, as _extension, with no placeholder slots. A call that
        /// passes an extensions object as the seventh positional argument binds here, since the
        /// other overload would need defaults filled in while this one needs none.
        /// </summary>
        public RalvoBexStudentDisciplineIncidentBehaviorAssociation(string id = default, string behaviorDescriptor = default, RalvoBexDisciplineIncidentReference disciplineIncidentReference = default, RalvoBexStudentReference studentReference = default, string behaviorDetailedDescription = default, List<RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> disciplineIncidentParticipationCodes = default, StudentDisciplineIncidentBehaviorAssociationExtensions _extension = default)
        {
            this.Id = id;
            this.BehaviorDescriptor = behaviorDescriptor;
            this.DisciplineIncidentReference = disciplineIncidentReference;
            this.StudentReference = studentReference;
            this.BehaviorDetailedDescription = behaviorDetailedDescription;
            this.DisciplineIncidentParticipationCodes = disciplineIncidentParticipationCodes;
            this.Ext = _extension;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "behaviorDescriptor", EmitDefaultValue = false)]
        public string BehaviorDescriptor { get; set; }

        [DataMember(Name = "disciplineIncidentReference", EmitDefaultValue = false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }

        /// <summary>
        /// Free text, with no length or content check here.
        /// </summary>
        [DataMember(Name = "behaviorDetailedDescription", EmitDefaultValue = false)]
        public string BehaviorDetailedDescription { get; set; }

        /// <summary>
        /// Each element carries one participation code descriptor; the list is stored as passed,
        /// not copied, so later changes to the caller's list show up here.
        /// </summary>
        [DataMember(Name = "disciplineIncidentParticipationCodes", EmitDefaultValue = false)]
        public List<RalvoBexStudentDisciplineIncidentBehaviorAssociationDisciplineIncidentParticipationCode> DisciplineIncidentParticipationCodes { get; set; }

        /// <summary>
        /// Serialized under "_ext"; null leaves the key out.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentDisciplineIncidentBehaviorAssociationExtensions Ext { get; set; }

        public virtual string ToJson()
        {
            // Only DataMember properties are written, keyed by their Name values, so the C#
            // property names never appear in the JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
