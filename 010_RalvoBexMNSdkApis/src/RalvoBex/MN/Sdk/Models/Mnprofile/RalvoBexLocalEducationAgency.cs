/*
 * Carries one local education agency as a data contract whose three members map to camelCase JSON
 * keys; any member left null is dropped from serialized output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexLocalEducationAgency
    {
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationIdentificationCodeLocalEducationAgency> IdentificationCodes { get; set; }

        /// <summary>
        /// Nullable, so only null is skipped; an id of 0 is still written.
        /// </summary>
        [DataMember(Name = "localEducationAgencyId", EmitDefaultValue = false)]
        public int? LocalEducationAgencyId { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }
    }
}
