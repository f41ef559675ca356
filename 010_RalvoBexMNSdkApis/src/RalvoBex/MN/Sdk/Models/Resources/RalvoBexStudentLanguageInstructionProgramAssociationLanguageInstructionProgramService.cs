/*
 * Wraps a single descriptor string so that it can stand as one element of the service list in
 * RalvoBexStudentLanguageInstructionProgramAssociation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService" /> class.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService() { }

        /// <summary>
        /// The argument is stored directly; without it the descriptor stays null and is omitted,
        /// leaving the element as an empty JSON object inside the list.
        /// </summary>
        public RalvoBexStudentLanguageInstructionProgramAssociationLanguageInstructionProgramService(string languageInstructionProgramServiceDescriptor = default)
        {
            this.LanguageInstructionProgramServiceDescriptor = languageInstructionProgramServiceDescriptor;
        }

        [DataMember(Name = "languageInstructionProgramServiceDescriptor", EmitDefaultValue = false)]
        public string LanguageInstructionProgramServiceDescriptor { get; set; }
    }
}
