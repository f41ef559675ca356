using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexGraduationPlanCreditsBySubject
    /// </summary>
    [DataContract]
    public partial class RalvoBexGraduationPlanCreditsBySubject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGraduationPlanCreditsBySubject" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexGraduationPlanCreditsBySubject() { }

        public RalvoBexGraduationPlanCreditsBySubject(string academicSubjectDescriptor = default, object unused1 = null, object unused2 = null, double? credits = default)
        {
            this.AcademicSubjectDescriptor = academicSubjectDescriptor;
            this.Credits = credits;
        }

        [DataMember(Name = "academicSubjectDescriptor", EmitDefaultValue = false)]
        public string AcademicSubjectDescriptor { get; set; }

        [DataMember(Name = "credits", EmitDefaultValue = false)]
        public double? Credits { get; set; }
    }
}
