/*
 * Holds a school's identification codes, institution name, owning local education agency
 * reference, web site, addresses and numeric school id as DataMember properties.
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
    /// RalvoBexSchool
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchool
    {
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationIdentificationCode> IdentificationCodes { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }

        /// <summary>
        /// Points at the agency by reference rather than embedding it, so serializing a school
        /// writes the agency id and link but not the agency's name or addresses.
        /// </summary>
        [DataMember(Name = "localEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }

        [DataMember(Name = "webSite", EmitDefaultValue = false)]
        public string WebSite { get; set; }

        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationAddress> Addresses { get; set; }

        /// <summary>
        /// Typed int?, while RalvoBexSchoolReference holds schoolId as long?. Copying into a
        /// reference widens the value, but copying back needs an explicit cast.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }
    }
}
