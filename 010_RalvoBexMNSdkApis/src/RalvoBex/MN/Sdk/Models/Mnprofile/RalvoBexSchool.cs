/*
 * Describes a school by its name, id, identification codes and a reference to its local education
 * agency; each member is serialized under its camelCase name and skipped when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class RalvoBexSchool
    {
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexEducationOrganizationIdentificationCodeSchool> IdentificationCodes { get; set; }

        [DataMember(Name = "nameOfInstitution", EmitDefaultValue = false)]
        public string NameOfInstitution { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public int? SchoolId { get; set; }

        /// <summary>
        /// The reference type lives in the Resources namespace, which is not imported here, so it
        /// is written with its full name.
        /// </summary>
        [DataMember(Name = "localEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBex.MN.Sdk.Models.Resources.RalvoBexLocalEducationAgencyReference LocalEducationAgencyReference { get; set; }
    }
}
