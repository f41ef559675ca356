/*
 * Pairs an identification system descriptor string with an identification code string; each is
 * serialized under its camel-case member name, and because EmitDefaultValue is false, either one
 * is omitted from the output whenever it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexEducationOrganizationIdentificationCodePostSecondaryInstitution
    {
        [DataMember(Name = "educationOrganizationIdentificationSystemDescriptor", EmitDefaultValue = false)]
        public string EducationOrganizationIdentificationSystemDescriptor { get; set; }

        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
