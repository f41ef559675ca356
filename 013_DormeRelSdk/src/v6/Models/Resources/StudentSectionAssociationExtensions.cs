/*
 * Carries the student section association's extension under the JSON key "wi", whose programs list
 * holds WiStudentSectionAssociationProgram entries. Wi stays null, and absent from the JSON,
 * unless it is passed in or set.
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
    /// StudentSectionAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentSectionAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSectionAssociationExtensions" /> class.
        /// </summary>
        public StudentSectionAssociationExtensions() { }

        public StudentSectionAssociationExtensions(WiStudentSectionAssociationExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentSectionAssociationExtension Wi { get; set; }
    }
}
