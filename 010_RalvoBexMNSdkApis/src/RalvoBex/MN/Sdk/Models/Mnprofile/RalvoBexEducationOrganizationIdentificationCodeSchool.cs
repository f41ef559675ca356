/*
 * Carries one identification code string, serialized as identificationCode and omitted from output
 * whenever it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexEducationOrganizationIdentificationCodeSchool
    {
        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
