/*
 * Holds one student's early education program association as a serializable resource: an id, begin
 * and end dates, references to a calendar, education organization, program and student, and lists
 * of funding sources and memberships. Values come in through the optional-parameter constructor or
 * the setters. ToJson then writes the object as indented JSON with Json.NET. Because the class is
 * a data contract, only DataMember properties are written, each under its Name, and those still
 * null are left out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentEarlyEducationProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentEarlyEducationProgramAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociation() { }

        /// <summary>
        /// Each kept argument is assigned as given, with no checks or defaults, and the two lists
        /// are stored by reference rather than copied. Positional callers must fill every earlier
        /// slot, including the unused ones, to reach servedOutsideOfRegularSession, the fourteenth
        /// parameter.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexCalendarReference calendarReference = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, DateTime? endDate = default, List<MnStudentEarlyEducationProgramAssociationFundingSource> fundingSources = default, List<MnStudentEarlyEducationProgramAssociationMembership> memberships = default, string programSectionDescriptor = default, string reasonExitedDescriptor = default, object unused11 = null, object unused12 = null, bool? servedOutsideOfRegularSession = default, object unused14 = null)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.CalendarReference = calendarReference;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
            this.EndDate = endDate;
            this.FundingSources = fundingSources;
            this.Memberships = memberships;
            this.ProgramSectionDescriptor = programSectionDescriptor;
            this.ReasonExitedDescriptor = reasonExitedDescriptor;
            this.ServedOutsideOfRegularSession = servedOutsideOfRegularSession;
        }

        /// <summary>
        /// While null this property is skipped, so an open-ended association has no endDate key at
        /// all rather than a null value; a set value is written through SwaggerDateConverter.
        /// </summary>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "reasonExitedDescriptor", EmitDefaultValue = false)]
        public string ReasonExitedDescriptor { get; set; }

        [DataMember(Name = "calendarReference", EmitDefaultValue = false)]
        public RalvoBexCalendarReference CalendarReference { get; set; }

        [DataMember(Name = "programSectionDescriptor", EmitDefaultValue = false)]
        public string ProgramSectionDescriptor { get; set; }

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
        /// A null list is omitted, but an empty list is not the default value, so it is still
        /// written as an empty array.
        /// </summary>
        [DataMember(Name = "fundingSources", EmitDefaultValue = false)]
        public List<MnStudentEarlyEducationProgramAssociationFundingSource> FundingSources { get; set; }

        [DataMember(Name = "memberships", EmitDefaultValue = false)]
        public List<MnStudentEarlyEducationProgramAssociationMembership> Memberships { get; set; }

        /// <summary>
        /// The default of bool? is null, so only null is dropped; an explicit false is written.
        /// </summary>
        [DataMember(Name = "servedOutsideOfRegularSession", EmitDefaultValue = false)]
        public bool? ServedOutsideOfRegularSession { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Json.NET reads the DataContract and DataMember attributes here, which decides which
            // properties appear, their names and the skipping of nulls.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
