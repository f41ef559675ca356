/*
 * Links a student to a class section for a span of dates. It holds the two references, begin and
 * end dates, an attempt status and extensions. The constructor sets five of those seven properties
 * and leaves AttemptStatusDescriptor and Ext to the caller. ToJson serializes through
 * Newtonsoft.Json indented, omits nulls, and passes both dates through SwaggerDateConverter.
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
        /// unused4 sits between studentReference and endDate, which makes endDate the sixth
        /// positional argument. The two dates are stored without being compared, so an end date
        /// earlier than the begin date is kept as given.
        /// </summary>
        public RalvoBexStudentSectionAssociation(string id = default, DateTime? beginDate = default, RalvoBexSectionReference sectionReference = default, RalvoBexStudentReference studentReference = default, object unused4 = null, DateTime? endDate = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.SectionReference = sectionReference;
            this.StudentReference = studentReference;
            this.EndDate = endDate;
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
        /// Holds the five-part section key: course code, school id, school year, section identifier
        /// and session name.
        /// </summary>
        [DataMember(Name = "sectionReference", EmitDefaultValue = false)]
        public RalvoBexSectionReference SectionReference { get; set; }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSectionAssociationExtensions Ext { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
