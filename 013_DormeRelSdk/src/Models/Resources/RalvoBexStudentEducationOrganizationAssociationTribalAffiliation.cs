/*
 * Wraps one tribal affiliation as a single descriptor string, set by the one-argument constructor
 * or by its setter and omitted from the JSON when null.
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
    /// RalvoBexStudentEducationOrganizationAssociationTribalAffiliation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationTribalAffiliation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationTribalAffiliation" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationTribalAffiliation() { }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor instead, since C#
        /// prefers the overload that needs no default values; both leave Descriptor null.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationTribalAffiliation(string descriptor = default)
        {
            this.Descriptor = descriptor;
        }

        [DataMember(Name = "descriptor", EmitDefaultValue = false)]
        public string Descriptor { get; set; }
    }
}
