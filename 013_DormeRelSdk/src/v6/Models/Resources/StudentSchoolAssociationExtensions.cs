/*
 * Carries the student school association's extension under the JSON key "wi". The constructor with
 * an argument stores that object by reference, and a null Wi, the default from the parameterless
 * constructor, is omitted from the JSON.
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
    /// StudentSchoolAssociationExtensions
    /// </summary>
    [DataContract]
    public partial class StudentSchoolAssociationExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StudentSchoolAssociationExtensions" /> class.
        /// </summary>
        public StudentSchoolAssociationExtensions() { }

        public StudentSchoolAssociationExtensions(WiStudentSchoolAssociationExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiStudentSchoolAssociationExtension Wi { get; set; }
    }
}
