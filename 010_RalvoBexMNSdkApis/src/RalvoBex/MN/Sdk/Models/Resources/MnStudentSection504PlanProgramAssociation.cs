/*
 * Models a student's Section 504 plan program association as a data-contract resource: an id,
 * begin and end dates, and references to the education organization, program and student. The
 * constructor sets most of these and the setters the rest. ToJson writes indented JSON that holds
 * only DataMember properties and omits null ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSection504PlanProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentSection504PlanProgramAssociation" /> class.
        /// </summary>
        public MnStudentSection504PlanProgramAssociation() { }

        /// <summary>
        /// Only five properties are set; with no endDate parameter, EndDate stays null until
        /// assigned through its setter, so it does not appear in ToJson output before then.
        /// </summary>
        public MnStudentSection504PlanProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        /// <summary>
        /// A null value means no endDate key; a set value goes through SwaggerDateConverter.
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
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Json.NET follows the data-contract attributes, naming keys from each Name value and
            // skipping nulls.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
