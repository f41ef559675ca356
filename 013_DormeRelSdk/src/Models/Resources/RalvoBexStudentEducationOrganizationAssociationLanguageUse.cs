/*
 * Wraps a single languageUseDescriptor string for one use of a language. The one-argument
 * constructor sets it, and the parameterless one leaves it null.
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
    /// RalvoBexStudentEducationOrganizationAssociationLanguageUse
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationLanguageUse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationLanguageUse" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationLanguageUse() { }

        public RalvoBexStudentEducationOrganizationAssociationLanguageUse(string languageUseDescriptor = default)
        {
            this.LanguageUseDescriptor = languageUseDescriptor;
        }

        /// <summary>
        /// A null descriptor omits the languageUseDescriptor key rather than writing null.
        /// </summary>
        [DataMember(Name = "languageUseDescriptor", EmitDefaultValue = false)]
        public string LanguageUseDescriptor { get; set; }
    }
}
