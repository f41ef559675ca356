/*
 * Holds extension fields for a student school association: two nullable indicators, two descriptor
 * strings, a resident agency reference, and nested membership and transportation objects of the
 * types that follow. There is no constructor, so values are set through the setters or an object
 * initializer. Any member left null is omitted when serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSchoolAssociationExtension
    {
        [DataMember(Name = "homeboundServiceIndicator", EmitDefaultValue = false)]
        public bool? HomeboundServiceIndicator { get; set; }

        [DataMember(Name = "residentLocalEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference ResidentLocalEducationAgencyReference { get; set; }

        /// <summary>
        /// Written as a nested object under membership; when null the key is absent, and the nested
        /// object's own null members are dropped in turn.
        /// </summary>
        [DataMember(Name = "membership", EmitDefaultValue = false)]
        public MnStudentSchoolAssociationMembership Membership { get; set; }

        [DataMember(Name = "specialEducationEvaluationStatusDescriptor", EmitDefaultValue = false)]
        public string SpecialEducationEvaluationStatusDescriptor { get; set; }

        [DataMember(Name = "specialPupilIndicator", EmitDefaultValue = false)]
        public bool? SpecialPupilIndicator { get; set; }

        [DataMember(Name = "stateAidCategoryDescriptor", EmitDefaultValue = false)]
        public string StateAidCategoryDescriptor { get; set; }

        [DataMember(Name = "transportation", EmitDefaultValue = false)]
        public MnStudentSchoolAssociationTransportation Transportation { get; set; }
    }
}
