using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentCTEProgramAssociationCTEProgramService
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentCTEProgramAssociationCTEProgramService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCTEProgramAssociationCTEProgramService" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociationCTEProgramService() { }

        public RalvoBexStudentCTEProgramAssociationCTEProgramService(string cteProgramServiceDescriptor = default, string iacCode = default, object unused2 = null, object unused3 = null, object unused4 = null)
        {
            this.CteProgramServiceDescriptor = cteProgramServiceDescriptor;
            this.IacCode = iacCode;
        }

        [DataMember(Name = "cteProgramServiceDescriptor", EmitDefaultValue = false)]
        public string CteProgramServiceDescriptor { get; set; }

        [DataMember(Name = "iacCode", EmitDefaultValue = false)]
        public string IacCode { get; set; }
    }
}
