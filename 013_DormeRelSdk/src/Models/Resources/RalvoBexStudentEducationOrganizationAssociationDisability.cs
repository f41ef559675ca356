/*
 * Describes one disability entry for the association: a descriptor, a determination source, an
 * optional order and two nested lists. The constructor copies its five arguments, and
 * Newtonsoft.Json writes each non-null property under its DataMember key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationDisability
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationDisability
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationDisability" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationDisability() { }

        /// <summary>
        /// Arguments are stored as given, so the lists are shared with the caller and
        /// orderOfDisability is not checked against any range.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationDisability(string descriptor = default, List<RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDiagnosi> disabilityDiagnosis = default, string disabilityDeterminationSourceTypeDescriptor = default, int? orderOfDisability = default, List<RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDesignation> disabilityDesignations = default)
        {
            this.Descriptor = descriptor;
            this.DisabilityDiagnosis = disabilityDiagnosis;
            this.DisabilityDeterminationSourceTypeDescriptor = disabilityDeterminationSourceTypeDescriptor;
            this.OrderOfDisability = orderOfDisability;
            this.DisabilityDesignations = disabilityDesignations;
        }

        [DataMember(Name = "descriptor", EmitDefaultValue = false)]
        public string Descriptor { get; set; }

        /// <summary>
        /// DisabilityDiagnosis is a list even though its key is singular, so JSON input must give
        /// an array here.
        /// </summary>
        [DataMember(Name = "disabilityDiagnosis", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDiagnosi> DisabilityDiagnosis { get; set; }

        [DataMember(Name = "disabilityDeterminationSourceTypeDescriptor", EmitDefaultValue = false)]
        public string DisabilityDeterminationSourceTypeDescriptor { get; set; }

        /// <summary>
        /// A nullable int: null omits orderOfDisability, while 0 or any other number is written.
        /// For example, a value of 1 appears as "orderOfDisability": 1.
        /// </summary>
        [DataMember(Name = "orderOfDisability", EmitDefaultValue = false)]
        public int? OrderOfDisability { get; set; }

        [DataMember(Name = "disabilityDesignations", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDesignation> DisabilityDesignations { get; set; }
    }
}
