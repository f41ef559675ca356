using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSectionAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSectionAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSectionAssociation() { }

        public RalvoBexStudentSectionAssociation(string id = default, DateTime? beginDate = default, RalvoBexSectionReference sectionReference = default, RalvoBexStudentReference studentReference = default, object unused4 = null)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.SectionReference = sectionReference;
            this.StudentReference = studentReference;
        }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSectionAssociationExtensions Ext { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "sectionReference", EmitDefaultValue = false)]
        public RalvoBexSectionReference SectionReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
