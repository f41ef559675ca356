/*
 * Represents the general student-program association: the student, program and education
 * organization it links, plus begin and end dates, serialized with ToJson. It takes the same five
 * constructor values as the homeless, language-instruction and food-service associations in this
 * document. EndDate is its only other field.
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
    /// RalvoBexStudentProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentProgramAssociation" /> class.
        /// </summary>
        public RalvoBexStudentProgramAssociation() { }

        /// <summary>
        /// Each argument maps one to one onto a property. For example, passing only
        /// studentReference: s yields JSON that contains just the studentReference object.
        /// </summary>
        public RalvoBexStudentProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Not a constructor parameter, so it stays null, and is omitted from the JSON, unless it
        /// is set after construction.
        /// </summary>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
