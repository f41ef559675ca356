/*
 * A container for one member, Wi, of type WiStudentDisciplineIncidentBehaviorAssociationExtension.
 * Json.NET and DataContractSerializer write it under wi and skip it when null.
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
    /// StudentDisciplineIncidentBehaviorAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentDisciplineIncidentBehaviorAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentDisciplineIncidentBehaviorAssociationExtensions" /> class.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationExtensions() { }

        /// <summary>
        /// A call with no arguments picks the parameterless constructor, so this one runs only when
        /// an argument is supplied.
        /// </summary>
        public StudentDisciplineIncidentBehaviorAssociationExtensions(WiStudentDisciplineIncidentBehaviorAssociationExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentDisciplineIncidentBehaviorAssociationExtension Wi { get; set; }
    }
}
