/*
 * Links a student to a discipline incident by holding both references plus the record's id. There
 * is no constructor beyond the implicit parameterless one, so every property is set through its
 * setter or by deserialization. ToJson writes the three members indented and drops any that are
 * null.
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
    /// RalvoBexStudentDisciplineIncidentAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentDisciplineIncidentAssociation
    {
        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "disciplineIncidentReference", EmitDefaultValue = false)]
        public RalvoBexDisciplineIncidentReference DisciplineIncidentReference { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
