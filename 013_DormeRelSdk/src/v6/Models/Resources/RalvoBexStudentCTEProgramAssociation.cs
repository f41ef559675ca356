/*
 * Represents a student's enrollment in a career and technical program, serialized to JSON through
 * ToJson with Newtonsoft.Json. The constructor fills only the identity fields: id, begin date, and
 * the education organization, program and student references. CtePrograms, EndDate and Ext start
 * null and stay out of the JSON until they are assigned after construction.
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
    /// RalvoBexStudentCTEProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentCTEProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentCTEProgramAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociation() { }

        /// <summary>
        /// Only the first five parameters are stored. The eleven after them, unused5 through
        /// unused15, are discarded, so no value passed in those positions reaches any property.
        /// </summary>
        public RalvoBexStudentCTEProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// Each entry carries a career pathway descriptor and an IAC code. A null list is omitted,
        /// and an empty one serializes as [].
        /// </summary>
        [DataMember(Name = "ctePrograms", EmitDefaultValue = false)]
        public List<RalvoBexStudentCTEProgramAssociationCTEProgram> CtePrograms { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Serialized under the key _ext, whose leading underscore sets it apart from the
        /// camel-case names of the other members.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentCTEProgramAssociationExtensions Ext { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        /// <summary>
        /// Because the class is a DataContract, only members marked with DataMember are written,
        /// and the two dates go through SwaggerDateConverter.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
