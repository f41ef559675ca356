/*
 * Represents one entry of the language-instruction association's service list: a descriptor string
 * and an optional primary flag. It is written as one JSON object inside the parent's
 * languageInstructionProgramServices array. Both values can come from the constructor or be set
 * later.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService" /> class.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService() { }

        public RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(string languageInstructionProgramServiceDescriptor = default, bool? primaryIndicator = default)
        {
            this.LanguageInstructionProgramServiceDescriptor = languageInstructionProgramServiceDescriptor;
            this.PrimaryIndicator = primaryIndicator;
        }

        [DataMember(Name = "languageInstructionProgramServiceDescriptor", EmitDefaultValue = false)]
        public string LanguageInstructionProgramServiceDescriptor { get; set; }

        /// <summary>
        /// Has three states: null omits the key, while true and false are both written, since false
        /// differs from the null default of bool?.
        /// </summary>
        [DataMember(Name = "primaryIndicator", EmitDefaultValue = false)]
        public bool? PrimaryIndicator { get; set; }
    }
}
