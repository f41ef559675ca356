/*
 * Records one student characteristic: a descriptor, an optional begin date and a list of periods.
 * The constructor copies them, and Newtonsoft.Json serializes them under their DataMember keys.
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
    /// RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic() { }

        /// <summary>
        /// Leaving beginDate at its default gives null, which omits the beginDate key; any supplied
        /// DateTime is kept.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationStudentCharacteristic(string descriptor = default, DateTime? beginDate = default, List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristicStudentCharacteristicPeriod> studentCharacteristicPeriods = default)
        {
            this.Descriptor = descriptor;
            this.BeginDate = beginDate;
            this.StudentCharacteristicPeriods = studentCharacteristicPeriods;
        }

        [DataMember(Name = "descriptor", EmitDefaultValue = false)]
        public string Descriptor { get; set; }

        /// <summary>
        /// BeginDate goes through SwaggerDateConverter on both serialization and deserialization
        /// instead of Newtonsoft's built-in date handling, so the date text format is whatever that
        /// converter defines.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "studentCharacteristicPeriods", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationStudentCharacteristicStudentCharacteristicPeriod> StudentCharacteristicPeriods { get; set; }
    }
}
