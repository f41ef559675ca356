/*
 * Holds one student's school food service program association as a data contract that
 * Newtonsoft.Json writes under the DataMember names, such as "beginDate" and "studentReference".
 * Values come either through the setters after the empty constructor or through the
 * optional-argument constructor, and ToJson then serializes the whole object. Every member has
 * EmitDefaultValue = false, so a property left null produces no key at all. Both dates pass
 * through SwaggerDateConverter, and the services list nests objects of the sibling service type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSchoolFoodServiceProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolFoodServiceProgramAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociation() { }

        /// <summary>
        /// Positional callers must keep the slot order: schoolFoodServiceProgramServices is the
        /// eleventh argument, after four unused slots.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, bool? directCertification = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService> schoolFoodServiceProgramServices = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
            this.DirectCertification = directCertification;
            // The caller's list instance is stored, not copied, so items added to it afterwards
            // still appear in the JSON.
            this.SchoolFoodServiceProgramServices = schoolFoodServiceProgramServices;
        }

        /// <summary>
        /// No constructor argument maps to EndDate, so it stays null and omitted unless set here.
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
        /// Nullable, so null means unset and is skipped, while an explicit false is still written.
        /// </summary>
        [DataMember(Name = "directCertification", EmitDefaultValue = false)]
        public bool? DirectCertification { get; set; }

        [DataMember(Name = "schoolFoodServiceProgramServices", EmitDefaultValue = false)]
        public List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService> SchoolFoodServiceProgramServices { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Virtual, so a subclass can change the rendering; Indented output spreads the members
            // over several lines.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
