/*
 * Data contract wrapping one discipline descriptor string, the element type of
 * RalvoBexDisciplineAction.Disciplines.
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
    /// RalvoBexDisciplineActionDiscipline
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineActionDiscipline
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexDisciplineActionDiscipline" /> class.
        /// </summary>
        public RalvoBexDisciplineActionDiscipline() { }

        /// <summary>
        /// Stores the single argument. Calling with no argument leaves the descriptor null, and the
        /// object then serializes as an empty object.
        /// </summary>
        public RalvoBexDisciplineActionDiscipline(string disciplineDescriptor = default)
        {
            this.DisciplineDescriptor = disciplineDescriptor;
        }

        /// <summary>
        /// Holds the descriptor as given, with no check on its form.
        /// </summary>
        [DataMember(Name = "disciplineDescriptor", EmitDefaultValue = false)]
        public string DisciplineDescriptor { get; set; }
    }
}
