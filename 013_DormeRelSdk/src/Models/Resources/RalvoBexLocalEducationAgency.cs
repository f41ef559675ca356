/*
 * Holds the identifying fields of a local education agency as DataMember properties:
 * identification codes, institution name, web site, addresses and a numeric agency id.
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
    /// RalvoBexLocalEducationAgency
    /// </summary>
    [DataContract]
    public partial class RalvoBexLocalEducationAgency
    {
        /// <summary>
        /// Both lists start null. Only null counts as the default, so an empty list is still
        /// written when serialized.
        /// </summary>
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationIdentificationCode> IdentificationCodes { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }

        [DataMember(Name = "webSite", EmitDefaultValue = false)]
        public string WebSite { get; set; }

        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationAddress> Addresses { get; set; }

        /// <summary>
        /// Typed int? here, while RalvoBexLocalEducationAgencyReference holds the same key as
        /// long?.
        /// </summary>
        [DataMember(Name = "localEducationAgencyId", EmitDefaultValue = false)]
        public int? LocalEducationAgencyId { get; set; }
    }
}
