/*
 * Models a student's SAAP program association as a data-contract resource: an id, begin and end
 * dates, references to the education organization, program and student, two nullable indicators
 * and a credits value. It is filled through the optional-parameter constructor or the setters.
 * ToJson writes indented JSON that holds only DataMember properties and leaves out those that are
 * null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSAAPProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentSAAPProgramAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public MnStudentSAAPProgramAssociation() { }

        /// <summary>
        /// Stored parameters and unused ones alternate. independentStudyIndicator is seventh, and
        /// three unused slots follow it. saapConcurrentIndicator is eleventh and saapCredits
        /// twelfth, then two more unused slots. Named arguments are the easy way to set the last
        /// two without miscounting.
        /// </summary>
        public MnStudentSAAPProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, DateTime? endDate = default, bool? independentStudyIndicator = default, object unused7 = null, object unused8 = null, object unused9 = null, bool? saapConcurrentIndicator = default, double? saapCredits = default, object unused12 = null, object unused13 = null)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
            this.EndDate = endDate;
            this.IndependentStudyIndicator = independentStudyIndicator;
            this.SaapConcurrentIndicator = saapConcurrentIndicator;
            this.SaapCredits = saapCredits;
        }

        /// <summary>
        /// A null end date yields no endDate key; a set one passes through SwaggerDateConverter.
        /// </summary>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// The default of bool? is null, so false is still written; only an unset indicator
        /// disappears from the JSON.
        /// </summary>
        [DataMember(Name = "independentStudyIndicator", EmitDefaultValue = false)]
        public bool? IndependentStudyIndicator { get; set; }

        /// <summary>
        /// As with the other indicator, an explicit false is emitted and only null is dropped.
        /// </summary>
        [DataMember(Name = "saapConcurrentIndicator", EmitDefaultValue = false)]
        public bool? SaapConcurrentIndicator { get; set; }

        /// <summary>
        /// Credits are a double?, so fractional values such as 1.5 are kept; 0.0 is written, not
        /// skipped.
        /// </summary>
        [DataMember(Name = "saapCredits", EmitDefaultValue = false)]
        public double? SaapCredits { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Json.NET applies the data-contract attributes, so property names in the output come
            // from the Name values.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
