/*
 * Models a student's academic record for one term at an education organization in a school year,
 * with an optional list of diplomas and an extension object written under the "_ext" key. The
 * constructor sets the id, the term descriptor and three references, while Diplomas and Ext are
 * set only through their properties.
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
    /// RalvoBexStudentAcademicRecord
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentAcademicRecord
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentAcademicRecord" /> class.
        /// </summary>
        public RalvoBexStudentAcademicRecord() { }

        /// <summary>
        /// All five parameters are kept, but there is no slot for Diplomas or Ext, so both stay
        /// null after construction and are absent from ToJson output until assigned.
        /// </summary>
        public RalvoBexStudentAcademicRecord(string id = default, string termDescriptor = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexSchoolYearTypeReference schoolYearTypeReference = default, RalvoBexStudentReference studentReference = default)
        {
            this.Id = id;
            this.TermDescriptor = termDescriptor;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.SchoolYearTypeReference = schoolYearTypeReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        /// <summary>
        /// A null list is omitted entirely, but an empty list is not null, so it is written as an
        /// empty array.
        /// </summary>
        [DataMember(Name = "diplomas", EmitDefaultValue = false)]
        public List<RalvoBexStudentAcademicRecordDiploma> Diplomas { get; set; }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentAcademicRecordExtensions Ext { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "termDescriptor", EmitDefaultValue = false)]
        public string TermDescriptor { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "schoolYearTypeReference", EmitDefaultValue = false)]
        public RalvoBexSchoolYearTypeReference SchoolYearTypeReference { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
