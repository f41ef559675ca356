/*
 * Holds a language descriptor and its list of uses, both copied by the constructor and written to
 * JSON only when non-null.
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
    /// RalvoBexStudentEducationOrganizationAssociationLanguage
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationLanguage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationLanguage" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationLanguage() { }

        /// <summary>
        /// The uses list is stored by reference, so items added to it after construction still show
        /// up when the parent is serialized.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationLanguage(string languageDescriptor = default, List<RalvoBexStudentEducationOrganizationAssociationLanguageUse> uses = default)
        {
            this.LanguageDescriptor = languageDescriptor;
            this.Uses = uses;
        }

        [DataMember(Name = "languageDescriptor", EmitDefaultValue = false)]
        public string LanguageDescriptor { get; set; }

        /// <summary>
        /// Each Uses item is a LanguageUse carrying a languageUseDescriptor.
        /// </summary>
        [DataMember(Name = "uses", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationLanguageUse> Uses { get; set; }
    }
}
