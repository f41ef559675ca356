/*
 * Pairs a transportation category descriptor with a local education agency reference for a student
 * school association. Both are set by the constructor or the setters, and each is left out of the
 * JSON while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSchoolAssociationTransportation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentSchoolAssociationTransportation" /> class.
        /// </summary>
        public MnStudentSchoolAssociationTransportation() { }

        public MnStudentSchoolAssociationTransportation(string transportationCategoryDescriptor = default, RalvoBexLocalEducationAgencyReference transportationLocalEducationAgencyReference = default)
        {
            this.TransportationCategoryDescriptor = transportationCategoryDescriptor;
            this.TransportationLocalEducationAgencyReference = transportationLocalEducationAgencyReference;
        }

        [DataMember(Name = "transportationCategoryDescriptor", EmitDefaultValue = false)]
        public string TransportationCategoryDescriptor { get; set; }

        /// <summary>
        /// Nested as an object under its Name; when null the key is absent.
        /// </summary>
        [DataMember(Name = "transportationLocalEducationAgencyReference", EmitDefaultValue = false)]
        public RalvoBexLocalEducationAgencyReference TransportationLocalEducationAgencyReference { get; set; }
    }
}
