/*
 * Holds the object written under the JSON key "wi" for a student discipline incident behavior
 * association's extensions; Json.NET leaves the key out while it is null.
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
    /// StudentDisciplineIncidentBehaviorAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentDisciplineIncidentBehaviorAssociationExtensions
    {
        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentDisciplineIncidentBehaviorAssociationExtension Wi { get; set; }
    }
}
