/*
 * Wraps one RalvoBexProgramReference so it can be serialized. Json.NET and DataContractSerializer
 * both read the DataContract attributes, so only ProgramReference is written, under the key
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
    /// RalvoBexStudentSectionAssociationProgram
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSectionAssociationProgram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSectionAssociationProgram" /> class.
        /// </summary>
        public RalvoBexStudentSectionAssociationProgram() { }

        public RalvoBexStudentSectionAssociationProgram(RalvoBexProgramReference programReference = default)
        {
            this.ProgramReference = programReference;
        }

        /// <summary>
        /// Left out of the output when null, because EmitDefaultValue is false and null is the
        /// default for a reference type.
        /// </summary>
        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
    }
}
