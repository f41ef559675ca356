/*
 * Holds one discipline action record: its identifier, date, list of discipline entries, school and
 * student references, two lengths and two lists of incident associations. Values come in through
 * the optional-argument constructor or the setters. They leave through ToJson, which writes an
 * indented JSON string from the DataMember-tagged properties only.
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
    /// RalvoBexDisciplineAction
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineAction" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexDisciplineAction() { }

        /// <summary>
        /// The fifth position, unused4, sits between disciplines and responsibilitySchoolReference,
        /// so a positional call must still pass something there to reach later arguments; named
        /// arguments avoid that. Ext and the two incident association lists have no parameter and
        /// are set only through their setters.
        /// </summary>
        public RalvoBexDisciplineAction(string id = default, string disciplineActionIdentifier = default, DateTime? disciplineDate = default, List<RalvoBexDisciplineActionDiscipline> disciplines = default, object unused4 = null, RalvoBexSchoolReference responsibilitySchoolReference = default, RalvoBexStudentReference studentReference = default, double? actualDisciplineActionLength = default, double? disciplineActionLength = default)
        {
            this.Id = id;
            this.DisciplineActionIdentifier = disciplineActionIdentifier;
            this.DisciplineDate = disciplineDate;
            this.Disciplines = disciplines;
            this.ResponsibilitySchoolReference = responsibilitySchoolReference;
            this.StudentReference = studentReference;
            this.ActualDisciplineActionLength = actualDisciplineActionLength;
            this.DisciplineActionLength = disciplineActionLength;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Each list property stores the reference it is given and is never created here, so it
        /// stays null until a caller assigns one; a null list is left out of the JSON, while an
        /// empty list is written as an empty array.
        /// </summary>
        [DataMember(Name = "studentDisciplineIncidentBehaviorAssociations", EmitDefaultValue = false)]
        public List<RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation> StudentDisciplineIncidentBehaviorAssociations { get; set; }

        [DataMember(Name = "studentDisciplineIncidentAssociations", EmitDefaultValue = false)]
        public List<RalvoBexDisciplineActionStudentDisciplineIncidentAssociation> StudentDisciplineIncidentAssociations { get; set; }

        /// <summary>
        /// The member appears in JSON as _ext, unlike its C# name Ext.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public DisciplineActionExtensions Ext { get; set; }

        [DataMember(Name = "disciplineActionIdentifier", EmitDefaultValue = false)]
        public string DisciplineActionIdentifier { get; set; }

        /// <summary>
        /// The date is read and written through SwaggerDateConverter instead of Newtonsoft's
        /// default date handling, so its JSON text form follows that converter.
        /// </summary>
        [DataMember(Name = "disciplineDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? DisciplineDate { get; set; }

        [DataMember(Name = "disciplines", EmitDefaultValue = false)]
        public List<RalvoBexDisciplineActionDiscipline> Disciplines { get; set; }

        [DataMember(Name = "responsibilitySchoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference ResponsibilitySchoolReference { get; set; }

        [DataMember(Name = "actualDisciplineActionLength", EmitDefaultValue = false)]
        public double? ActualDisciplineActionLength { get; set; }

        [DataMember(Name = "disciplineActionLength", EmitDefaultValue = false)]
        public double? DisciplineActionLength { get; set; }

        /// <summary>
        /// Serializes the whole object graph with indentation, including nested references and
        /// every list item, each under its own DataMember names.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
