/*
 * Links a student to a class section, serialized by ToJson. It holds begin and end dates, a
 * homeroom flag, an attempt status and a list of program entries. Its constructor parameter names
 * do not match the property names one to one, so the assignments in the constructor decide which
 * value lands in which property.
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
    /// RalvoBexStudentSectionAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSectionAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSectionAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentSectionAssociation() { }

        /// <summary>
        /// section_ed_org is accepted but never stored, so whatever is passed there has no effect
        /// on the object or its JSON.
        /// </summary>
        public RalvoBexStudentSectionAssociation(string id = default, DateTime? beginDate = default, object section_ed_org = null, RalvoBexSectionReference section = default, RalvoBexStudentReference student = default, bool? homeroomIndicator = default, DateTime? exitWithdrawDate = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.SectionReference = section;
            this.StudentReference = student;
            this.HomeroomIndicator = homeroomIndicator;
            // exitWithdrawDate is stored in EndDate and serialized under the endDate key, so
            // passing exitWithdrawDate: d puts d under endDate in the output.
            this.EndDate = exitWithdrawDate;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "attemptStatusDescriptor", EmitDefaultValue = false)]
        public string AttemptStatusDescriptor { get; set; }

        /// <summary>
        /// Null by default and omitted from the JSON until a list is assigned.
        /// </summary>
        [DataMember(Name = "programs", EmitDefaultValue = false)]
        public List<RalvoBexStudentSectionAssociationProgram> Programs { get; set; }

        [DataMember(Name = "sectionReference", EmitDefaultValue = false)]
        public RalvoBexSectionReference SectionReference { get; set; }

        [DataMember(Name = "homeroomIndicator", EmitDefaultValue = false)]
        public bool? HomeroomIndicator { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
