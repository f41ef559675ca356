/*
 * Models a responsibility link between a student and an education organization. The constructor
 * copies an id, a begin date, a responsibility descriptor and both references. Newtonsoft.Json
 * writes each non-null one under its DataMember key, and ToJson renders the result as indented
 * JSON.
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
    /// RalvoBexStudentEducationOrganizationResponsibilityAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationResponsibilityAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationResponsibilityAssociation" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationResponsibilityAssociation() { }

        /// <summary>
        /// Arguments are copied without checks, so a null reference or missing begin date simply
        /// drops that key from the JSON.
        /// </summary>
        public RalvoBexStudentEducationOrganizationResponsibilityAssociation(string id = default, DateTime? beginDate = default, string responsibilityDescriptor = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.ResponsibilityDescriptor = responsibilityDescriptor;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// BeginDate is converted by SwaggerDateConverter in both directions rather than by
        /// Newtonsoft's default date handling.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "responsibilityDescriptor", EmitDefaultValue = false)]
        public string ResponsibilityDescriptor { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        /// <summary>
        /// Virtual so a derived class can replace the output; it serializes with JsonConvert's
        /// default settings.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
