/*
 * Describes a grading period as a data contract: its descriptor and name, the school and school
 * year it belongs to, begin and end dates, its place in sequence and its count of instructional
 * days. The constructor fills every property from its arguments. ToJson serializes the object to
 * indented JSON keyed by the DataMember names.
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
    /// RalvoBexGradingPeriod
    /// </summary>
    [DataContract]
    public partial class RalvoBexGradingPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGradingPeriod" /> class.
        /// </summary>
        public RalvoBexGradingPeriod() { }

        /// <summary>
        /// Every argument is stored as given. There is no check that BeginDate comes before EndDate
        /// or that the counts are positive.
        /// </summary>
        public RalvoBexGradingPeriod(string id = default, string gradingPeriodDescriptor = default, string gradingPeriodName = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, DateTime? beginDate = default, DateTime? endDate = default, int? periodSequence = default, int? totalInstructionalDays = default)
        {
            this.Id = id;
            this.GradingPeriodDescriptor = gradingPeriodDescriptor;
            this.GradingPeriodName = gradingPeriodName;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.PeriodSequence = periodSequence;
            this.TotalInstructionalDays = totalInstructionalDays;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "gradingPeriodDescriptor", EmitDefaultValue = false)]
        public string GradingPeriodDescriptor { get; set; }

        [DataMember(Name = "gradingPeriodName", EmitDefaultValue = false)]
        public string GradingPeriodName { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        /// <summary>
        /// Both dates are read and written through SwaggerDateConverter instead of Json.NET's
        /// default date handling, so their JSON form depends on that converter.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// A PeriodSequence of 0 is still written to JSON, because only null counts as the default
        /// for int?.
        /// </summary>
        [DataMember(Name = "periodSequence", EmitDefaultValue = false)]
        public int? PeriodSequence { get; set; }

        [DataMember(Name = "totalInstructionalDays", EmitDefaultValue = false)]
        public int? TotalInstructionalDays { get; set; }

        /// <summary>
        /// Null properties are left out of the output, so an instance built with the parameterless
        /// constructor yields an empty JSON object.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
