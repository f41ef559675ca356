/*
 * Serializable container that holds one optional "wi" extension object for a discipline action;
 * with EmitDefaultValue false, a null Wi is omitted from the output.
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
    /// DisciplineActionExtensions
    /// </summary>
    [DataContract]
    public partial class DisciplineActionExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisciplineActionExtensions" /> class.
        /// </summary>
        public DisciplineActionExtensions() { }

        /// <summary>
        /// Because every parameter is optional, calling this with no arguments is ambiguous with
        /// the parameterless constructor; callers must pass the argument explicitly.
        /// </summary>
        public DisciplineActionExtensions(WiDisciplineActionExtension wi = default)
        {
            this.Wi = wi;
        }

        /// <summary>
        /// Serialized under the name "wi" and skipped when null.
        /// </summary>
        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiDisciplineActionExtension Wi { get; set; }
    }
}
