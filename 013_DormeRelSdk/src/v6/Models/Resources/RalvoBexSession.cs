/*
 * Models a session record that is sent and received as JSON through Newtonsoft.Json, which takes
 * property names from the DataContract and DataMember attributes. The constructor fills eight of
 * the nine data properties from its arguments; GradingPeriods is left null and has to be set
 * afterwards. ToJson serializes the whole object indented and omits any member that holds null.
 * The two date members pass through SwaggerDateConverter.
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
    /// RalvoBexSession
    /// </summary>
    [DataContract]
    public partial class RalvoBexSession
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSession" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexSession() { }

        /// <summary>
        /// Parameters unused4, unused7 and unused10 are never read, but they still occupy
        /// positions. A positional call therefore needs five values before beginDate; a named
        /// argument such as beginDate: avoids counting them.
        /// </summary>
        public RalvoBexSession(string id = default, string sessionName = default, RalvoBexSchoolReference schoolReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, object unused4 = null, DateTime? beginDate = default, DateTime? endDate = default, object unused7 = null, string termDescriptor = default, int? totalInstructionalDays = default, object unused10 = null)
        {
            this.Id = id;
            this.SessionName = sessionName;
            this.SchoolReference = schoolReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.TermDescriptor = termDescriptor;
            this.TotalInstructionalDays = totalInstructionalDays;
        }

        /// <summary>
        /// The constructor does not touch this list, so a new instance has none until one is
        /// assigned or deserialized. A null list is left out of ToJson output, while an empty list
        /// is written as [].
        /// </summary>
        [DataMember(Name = "gradingPeriods", EmitDefaultValue = false)]
        public List<RalvoBexSessionGradingPeriod> GradingPeriods { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "sessionName", EmitDefaultValue = false)]
        public string SessionName { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "termDescriptor", EmitDefaultValue = false)]
        public string TermDescriptor { get; set; }

        /// <summary>
        /// Nullable, so a count of 0 is still emitted, because EmitDefaultValue = false drops only
        /// null, the default of int?.
        /// </summary>
        [DataMember(Name = "totalInstructionalDays", EmitDefaultValue = false)]
        public int? TotalInstructionalDays { get; set; }

        /// <summary>
        /// Virtual, so a derived class can override the output. The indented formatting makes the
        /// returned string span several lines.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
