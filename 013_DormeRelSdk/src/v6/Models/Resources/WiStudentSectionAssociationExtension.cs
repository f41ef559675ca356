/*
 * Holds the list of program entries for a student section association extension under the JSON key
 * "programs". A null list is omitted, but an empty list is still written as [], because only null
 * counts as the default value for a list.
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
    /// WiStudentSectionAssociationExtension
    /// </summary>
    [DataContract]
    public partial class WiStudentSectionAssociationExtension
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WiStudentSectionAssociationExtension" /> class.
        /// </summary>
        public WiStudentSectionAssociationExtension() { }

        public WiStudentSectionAssociationExtension(List<WiStudentSectionAssociationProgram> programs = default)
        {
            this.Programs = programs;
        }

        [DataMember(Name = "programs", EmitDefaultValue = false)]
        public List<WiStudentSectionAssociationProgram> Programs { get; set; }
    }
}
