/*
 * Holds two extension fields for a discipline action: a modified-term descriptor string and a
 * nullable early-reinstatement flag, both written to JSON under their camel-case DataMember names.
 * Either one is left out of the JSON while it is null. The constructor sets both, and its defaults
 * leave them null.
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
    /// WiDisciplineActionExtension
    /// </summary>
    [DataContract]
    public partial class WiDisciplineActionExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiDisciplineActionExtension" /> class.
        /// </summary>
        public WiDisciplineActionExtension() { }

        public WiDisciplineActionExtension(string modifiedTermDescriptor = default, bool? earlyReinstatementCondition = default)
        {
            this.ModifiedTermDescriptor = modifiedTermDescriptor;
            this.EarlyReinstatementCondition = earlyReinstatementCondition;
        }

        [DataMember(Name = "modifiedTermDescriptor", EmitDefaultValue = false)]
        public string ModifiedTermDescriptor { get; set; }

        /// <summary>
        /// Only null is skipped here, since it is the default of bool?; an explicit false is still
        /// written.
        /// </summary>
        [DataMember(Name = "earlyReinstatementCondition", EmitDefaultValue = false)]
        public bool? EarlyReinstatementCondition { get; set; }
    }
}
