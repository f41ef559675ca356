/*
 * Holds a post-secondary institution's name, id and identification codes as a data contract; the
 * DataMember names fix the JSON keys, and null members are left out on output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexPostSecondaryInstitution
    {
        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }

        /// <summary>
        /// A value of 0 is written, since only null is the default for int?.
        /// </summary>
        [DataMember(Name = "postSecondaryInstitutionId", EmitDefaultValue = false)]
        public int? PostSecondaryInstitutionId { get; set; }

        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationIdentificationCodePostSecondaryInstitution> IdentificationCodes { get; set; }
    }
}
