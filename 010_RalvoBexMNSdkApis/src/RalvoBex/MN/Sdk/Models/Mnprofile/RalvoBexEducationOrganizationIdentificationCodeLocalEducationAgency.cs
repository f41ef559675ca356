/*
 * Carries a single identification code string, serialized as identificationCode and left out of
 * the output entirely whenever it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexEducationOrganizationIdentificationCodeLocalEducationAgency
    {
        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
