/*
 * Holds one program entry of a student's CTE association as two optional strings: a career pathway
 * descriptor and an IAC code. The constructor stores both as given, and an entry with both values
 * null serializes to an empty object.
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
    /// RalvoBexStudentCTEProgramAssociationCTEProgram
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentCTEProgramAssociationCTEProgram
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCTEProgramAssociationCTEProgram" /> class.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociationCTEProgram() { }

        /// <summary>
        /// Both values are treated as opaque strings; neither a descriptor format nor a code length
        /// is checked.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociationCTEProgram(string careerPathwayDescriptor = default, string iacCode = default)
        {
            this.CareerPathwayDescriptor = careerPathwayDescriptor;
            this.IacCode = iacCode;
        }

        [DataMember(Name = "careerPathwayDescriptor", EmitDefaultValue = false)]
        public string CareerPathwayDescriptor { get; set; }

        [DataMember(Name = "iacCode", EmitDefaultValue = false)]
        public string IacCode { get; set; }
    }
}
