using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexProgramReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexProgramReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexProgramReference() { }

        public RalvoBexProgramReference(int? educationOrganizationId = default, string name = default, string programType = default, object unused3 = null)
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.ProgramName = name;
            this.ProgramTypeDescriptor = programType;
        }

        [DataMember(Name = "educationOrganizationId", EmitDefaultValue = false)]
        public int? EducationOrganizationId { get; set; }

        [DataMember(Name = "programName", EmitDefaultValue = false)]
        public string ProgramName { get; set; }

        [DataMember(Name = "programTypeDescriptor", EmitDefaultValue = false)]
        public string ProgramTypeDescriptor { get; set; }
    }
}
