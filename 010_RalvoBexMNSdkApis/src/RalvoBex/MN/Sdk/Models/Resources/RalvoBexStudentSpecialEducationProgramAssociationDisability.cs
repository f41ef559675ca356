using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociationDisability
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSpecialEducationProgramAssociationDisability" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociationDisability() { }

        public RalvoBexStudentSpecialEducationProgramAssociationDisability(string disabilityDescriptor = default, object unused1 = null, object unused2 = null, int? orderOfDisability = default)
        {
            this.DisabilityDescriptor = disabilityDescriptor;
            this.OrderOfDisability = orderOfDisability;
        }

        [DataMember(Name = "disabilityDescriptor", EmitDefaultValue = false)]
        public string DisabilityDescriptor { get; set; }

        [DataMember(Name = "orderOfDisability", EmitDefaultValue = false)]
        public int? OrderOfDisability { get; set; }
    }
}
