/*
 * Serialized as the "_ext" member of RalvoBexStudentSpecialEducationProgramAssociation. Its Wi
 * member is written under "wi", so the extension's fields appear at _ext.wi in the parent's JSON,
 * and the "wi" key disappears while Wi is null.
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
    /// StudentSpecialEducationProgramAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentSpecialEducationProgramAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSpecialEducationProgramAssociationExtensions" /> class.
        /// </summary>
        public StudentSpecialEducationProgramAssociationExtensions() { }

        public StudentSpecialEducationProgramAssociationExtensions(WiStudentSpecialEducationProgramAssociationExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentSpecialEducationProgramAssociationExtension Wi { get; set; }
    }
}
