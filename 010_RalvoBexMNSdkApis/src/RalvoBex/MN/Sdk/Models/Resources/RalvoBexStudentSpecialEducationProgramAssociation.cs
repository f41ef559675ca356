/*
 * Models a student's special education program association as a data contract holding references
 * to an education organization, a program and a student, a disability list, two descriptor strings
 * and an "_ext" extension object. Values arrive through the long optional-argument constructor or
 * the setters, and ToJson writes them indented under the DataMember names, dropping any null
 * member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSpecialEducationProgramAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSpecialEducationProgramAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociation() { }

        /// <summary>
        /// Of 25 parameters only eight are kept; specialEducationProgramServiceDescriptor is 23rd
        /// and ext 25th, so positional callers must fill every slot before them. EndDate has no
        /// parameter and stays null until set.
        /// </summary>
        public RalvoBexStudentSpecialEducationProgramAssociation(string id = default, DateTime? beginDate = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexProgramReference programReference = default, RalvoBexStudentReference studentReference = default, List<RalvoBexStudentSpecialEducationProgramAssociationDisability> disabilities = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, string specialEducationProgramServiceDescriptor = default, object unused23 = null, StudentSpecialEducationProgramAssociationExtensions ext = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.ProgramReference = programReference;
            this.StudentReference = studentReference;
            // The caller's list instance is stored directly, so later changes to it show up in the
            // output.
            this.Disabilities = disabilities;
            this.SpecialEducationProgramServiceDescriptor = specialEducationProgramServiceDescriptor;
            // A null ext leaves "_ext" out entirely, whereas an ext whose MN is null serializes as
            // an empty object.
            this.Ext = ext;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// Unlike the service descriptor below, this setting descriptor has no constructor slot and
        /// is filled only through the setter.
        /// </summary>
        [DataMember(Name = "specialEducationSettingDescriptor", EmitDefaultValue = false)]
        public string SpecialEducationSettingDescriptor { get; set; }

        /// <summary>
        /// A null list drops the key, while an empty list is written as an empty array.
        /// </summary>
        [DataMember(Name = "disabilities", EmitDefaultValue = false)]
        public List<RalvoBexStudentSpecialEducationProgramAssociationDisability> Disabilities { get; set; }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSpecialEducationProgramAssociationExtensions Ext { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "specialEducationProgramServiceDescriptor", EmitDefaultValue = false)]
        public string SpecialEducationProgramServiceDescriptor { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Virtual so subclasses may render differently; Indented output places each member on
            // its own line.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
