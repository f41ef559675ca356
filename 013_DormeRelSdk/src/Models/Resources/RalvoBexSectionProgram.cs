/*
 * Wraps one program reference as an entry of RalvoBexSection.Programs, serialized under the key
 * programReference.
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
    /// RalvoBexSectionProgram
    /// </summary>
    [DataContract]
    public partial class RalvoBexSectionProgram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionProgram" /> class.
        /// </summary>
        public RalvoBexSectionProgram() { }

        /// <summary>
        /// The reference object itself is stored, not copied, so later changes to it are seen
        /// through this entry.
        /// </summary>
        public RalvoBexSectionProgram(RalvoBexProgramReference programReference = default)
        {
            this.ProgramReference = programReference;
        }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
    }
}
