/*
 * Holds two optional extension values for a special education program association, service hours
 * as a double and a placing agency reference. There is no constructor, and each value is omitted
 * while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSpecialEducationProgramAssociationExtension
    {
        [DataMember(Name = "specialEducationServiceHours", EmitDefaultValue = false)]
        public double? SpecialEducationServiceHours { get; set; }

        [DataMember(Name = "placingLocalEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference PlacingLocalEducationAgencyReference { get; set; }
    }
}
