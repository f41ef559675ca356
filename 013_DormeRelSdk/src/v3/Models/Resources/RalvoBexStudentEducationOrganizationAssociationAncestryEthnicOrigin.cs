/*
 * Wraps a single descriptor string for one ancestry or ethnic origin entry. The parent association
 * holds a list of these and serializes each as an object with one "descriptor" key, or as {} when
 * the descriptor is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin() { }

        /// <summary>
        /// Stores the argument unchanged, with no check for empty text.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationAncestryEthnicOrigin(string descriptor = default)
        {
            this.Descriptor = descriptor;
        }

        [DataMember(Name = "descriptor", EmitDefaultValue = false)]
        public string Descriptor { get; set; }
    }
}
