/*
 * Models a graduation plan: its type descriptor, the education organization and school year it
 * applies to, the credits required per subject and the total required credits. The constructor
 * copies its arguments into the properties. ToJson produces indented JSON from the
 * DataMember-named properties.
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
    /// RalvoBexGraduationPlan
    /// </summary>
    [DataContract]
    public partial class RalvoBexGraduationPlan
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGraduationPlan" /> class.
        /// </summary>
        public RalvoBexGraduationPlan() { }

        /// <summary>
        /// The creditsBySubject list is assigned by reference, so later changes to the caller's
        /// list also show up in this object.
        /// </summary>
        public RalvoBexGraduationPlan(string id = default, string graduationPlanTypeDescriptor = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, List<RalvoBexGraduationPlanCreditsBySubject> creditsBySubject = default, double? totalRequiredCredits = default)
        {
            this.Id = id;
            this.GraduationPlanTypeDescriptor = graduationPlanTypeDescriptor;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.CreditsBySubject = creditsBySubject;
            this.TotalRequiredCredits = totalRequiredCredits;
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null and out of the JSON until it is
        /// assigned.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public GraduationPlanExtensions Ext { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "graduationPlanTypeDescriptor", EmitDefaultValue = false)]
        public string GraduationPlanTypeDescriptor { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        /// <summary>
        /// Each entry pairs an academic subject descriptor with a nullable credit count. A null
        /// list is omitted from the JSON, while an empty list is written.
        /// </summary>
        [DataMember(Name = "creditsBySubject", EmitDefaultValue = false)]
        public List<RalvoBexGraduationPlanCreditsBySubject> CreditsBySubject { get; set; }

        /// <summary>
        /// Nothing ties this total to the sum of CreditsBySubject. For example, subjects of 4 and 3
        /// credits can sit beside a total of 24.
        /// </summary>
        [DataMember(Name = "totalRequiredCredits", EmitDefaultValue = false)]
        public double? TotalRequiredCredits { get; set; }

        /// <summary>
        /// Members that are null are skipped, so a plan with no credits list produces JSON without
        /// a creditsBySubject key.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
