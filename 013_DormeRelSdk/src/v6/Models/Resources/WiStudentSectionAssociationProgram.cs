/*
 * Wraps one program reference as an entry of WiStudentSectionAssociationExtension.Programs. It is
 * written as an object with a "programReference" member, which shrinks to an empty object when the
 * reference is null.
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
    /// WiStudentSectionAssociationProgram
    /// </summary>
    [DataContract]
    public partial class WiStudentSectionAssociationProgram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSectionAssociationProgram" /> class.
        /// </summary>
        public WiStudentSectionAssociationProgram() { }

        public WiStudentSectionAssociationProgram(RalvoBexProgramReference programReference = default)
        {
            this.ProgramReference = programReference;
        }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
    }
}
