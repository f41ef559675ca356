/*
 * Carries one race entry as a descriptorUri string, set by the one-argument constructor or by its
 * setter.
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
    /// RalvoBexStudentEducationOrganizationAssociationRace
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationRace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationRace" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationRace() { }

        /// <summary>
        /// The string is stored unchanged, with no URI parsing or validation, and a null value
        /// keeps the key out of the JSON.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationRace(string descriptorUri = default)
        {
            this.DescriptorUri = descriptorUri;
        }

        [DataMember(Name = "descriptorUri", EmitDefaultValue = false)]
        public string DescriptorUri { get; set; }
    }
}
