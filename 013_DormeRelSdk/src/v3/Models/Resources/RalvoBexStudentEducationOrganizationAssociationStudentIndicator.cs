/*
 * Records one student indicator: a designation, a value and a group as strings, an optional begin
 * date and a list of indicator periods. As an opt-in data contract, only the DataMember properties
 * are serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationStudentIndicator
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationStudentIndicator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationStudentIndicator" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentIndicator() { }

        /// <summary>
        /// Sets all five properties from its arguments. The periods list is stored by reference
        /// rather than copied.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentIndicator(string designation = default, DateTime? beginDate = default, string indicatorValue = default, string indicatorGroup = default, List<RalvoBexStudentEducationOrganizationAssociationStudentIndicatorStudentIndicatorPeriod> studentIndicatorPeriods = default)
        {
            this.Designation = designation;
            this.BeginDate = beginDate;
            this.IndicatorValue = indicatorValue;
            this.IndicatorGroup = indicatorGroup;
            this.StudentIndicatorPeriods = studentIndicatorPeriods;
        }

        [DataMember(Name = "designation", EmitDefaultValue = false)]
        public string Designation { get; set; }

        /// <summary>
        /// Read and written through SwaggerDateConverter. When null, the entry is left out
        /// entirely.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// Stored as a string, so no parsing or range check happens here.
        /// </summary>
        [DataMember(Name = "indicatorValue", EmitDefaultValue = false)]
        public string IndicatorValue { get; set; }

        [DataMember(Name = "indicatorGroup", EmitDefaultValue = false)]
        public string IndicatorGroup { get; set; }

        /// <summary>
        /// A null list is omitted, while an empty list is still written as an empty array.
        /// </summary>
        [DataMember(Name = "studentIndicatorPeriods", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentIndicatorStudentIndicatorPeriod> StudentIndicatorPeriods { get; set; }
    }
}
