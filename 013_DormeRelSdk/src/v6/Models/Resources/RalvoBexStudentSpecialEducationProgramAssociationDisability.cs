/*
 * Models one disability entry of a special education program association, serialized inside the
 * parent's disabilities list under the names in its DataMember attributes. It has no ToJson of its
 * own, so its JSON is produced by the parent's ToJson.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentSpecialEducationProgramAssociationDisability
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSpecialEducationProgramAssociationDisability
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSpecialEducationProgramAssociationDisability" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociationDisability() { }

        /// <summary>
        /// Leaves DisabilityDiagnosis and DisabilityDesignations null. The two constructors spell
        /// their parameter names with different casing, so named arguments choose between them:
        /// orderOfPrecedence: 1 binds here, and OrderOfPrecedence: 1 binds to the next constructor.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociationDisability(string disabilityDescriptor = default, object unused1 = null, object unused2 = null, int? orderOfPrecedence = default, object unused4 = null)
        {
            this.DisabilityDescriptor = disabilityDescriptor;
            this.OrderOfPrecedence = orderOfPrecedence;
        }

        /// <summary>
        /// Stores all four arguments as given. The lists are kept by reference, so later changes
        /// the caller makes to them show up in this object.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociationDisability(string DisabilityDescriptor = default, List<RalvoBexStudentSpecialEducationProgramAssociationDisabilityDisabilityDiagnosi> DisabilityDiagnosis = default, int? OrderOfPrecedence = default, List<RalvoBexStudentSpecialEducationProgramAssociationDisabilityDisabilityDesignation> DisabilityDesignations = default)
        {
            this.DisabilityDescriptor = DisabilityDescriptor;
            this.DisabilityDiagnosis = DisabilityDiagnosis;
            this.OrderOfPrecedence = OrderOfPrecedence;
            this.DisabilityDesignations = DisabilityDesignations;
        }

        [DataMember(Name = "disabilityDescriptor", EmitDefaultValue = false)]
        public string DisabilityDescriptor { get; set; }

        [DataMember(Name = "disabilityDiagnosis", EmitDefaultValue = false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationDisabilityDisabilityDiagnosi> DisabilityDiagnosis { get; set; }

        /// <summary>
        /// A null OrderOfPrecedence is left out of the JSON, but 0 is written, since only null is
        /// the default of int?.
        /// </summary>
        [DataMember(Name = "orderOfPrecedence", EmitDefaultValue = false)]
        public int? OrderOfPrecedence { get; set; }

        [DataMember(Name = "disabilityDesignations", EmitDefaultValue = false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationDisabilityDisabilityDesignation> DisabilityDesignations { get; set; }
    }
}
