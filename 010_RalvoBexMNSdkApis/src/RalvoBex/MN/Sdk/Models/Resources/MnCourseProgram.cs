/*
 * Wraps one program reference for a course; MnCourseExtension lists these, and the reference is
 * omitted from the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseProgram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseProgram" /> class.
        /// </summary>
        public MnCourseProgram() { }

        /// <summary>
        /// Keeps the reference object passed in, not a copy, so changing that object later changes
        /// what is serialized.
        /// </summary>
        public MnCourseProgram(RalvoBexProgramReference programReference = default)
        {
            this.ProgramReference = programReference;
        }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }
    }
}
