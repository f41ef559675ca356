/*
 * Wraps the extension object serialized under the JSON key "wi" for a student CTE program
 * association. The one-argument constructor stores it, and the parameterless one leaves it null,
 * in which case Json.NET omits the key.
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
    /// StudentCTEProgramAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentCTEProgramAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentCTEProgramAssociationExtensions" /> class.
        /// </summary>
        public StudentCTEProgramAssociationExtensions() { }

        public StudentCTEProgramAssociationExtensions(WiStudentCTEProgramAssociationExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentCTEProgramAssociationExtension Wi { get; set; }
    }
}
