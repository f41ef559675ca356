/*
 * Models a student's enrollment in a school: references to the student and the school, the entry
 * date and grade level, exit and residency details, and an extension object under _ext. The
 * constructor sets the identifying fields, and the rest are assigned through properties. ToJson
 * renders the whole object with Json.NET.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentSchoolAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSchoolAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudentSchoolAssociation() { }

        /// <summary>
        /// Stores the id, the entry date, the school reference, the student reference and the entry
        /// grade level descriptor. ExitWithdrawDate, the indicators, FullTimeEquivalency, the other
        /// descriptors and Ext start null and must be assigned afterwards.
        /// </summary>
        public RalvoBexStudentSchoolAssociation(string id = default, DateTime? entryDate = default, object unused2 = null, object unused3 = null, object unused4 = null, RalvoBexSchoolReference schoolReference = default, object unused6 = null, RalvoBexStudentReference studentReference = default, object unused8 = null, object unused9 = null, object unused10 = null, string entryGradeLevelDescriptor = default, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null)
        {
            this.Id = id;
            this.EntryDate = entryDate;
            this.SchoolReference = schoolReference;
            this.StudentReference = studentReference;
            this.EntryGradeLevelDescriptor = entryGradeLevelDescriptor;
        }

        /// <summary>
        /// Mapped to the JSON key _ext rather than to a name derived from the property.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSchoolAssociationExtensions Ext { get; set; }

        [DataMember(Name = "exitWithdrawDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ExitWithdrawDate { get; set; }

        [DataMember(Name = "exitWithdrawTypeDescriptor", EmitDefaultValue = false)]
        public string ExitWithdrawTypeDescriptor { get; set; }

        [DataMember(Name = "primarySchool", EmitDefaultValue = false)]
        public string PrimarySchool { get; set; }

        /// <summary>
        /// Null is left out of the output, while false is not the default for bool? and is still
        /// written.
        /// </summary>
        [DataMember(Name = "repeatGradeIndicator", EmitDefaultValue = false)]
        public bool? RepeatGradeIndicator { get; set; }

        /// <summary>
        /// A value of 0.0 is not the default for double?, so it is still written; only null is
        /// dropped.
        /// </summary>
        [DataMember(Name = "fullTimeEquivalency", EmitDefaultValue = false)]
        public double? FullTimeEquivalency { get; set; }

        [DataMember(Name = "residencyStatusDescriptor", EmitDefaultValue = false)]
        public string ResidencyStatusDescriptor { get; set; }

        [DataMember(Name = "termCompletionIndicator", EmitDefaultValue = false)]
        public bool? TermCompletionIndicator { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "entryDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EntryDate { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "entryGradeLevelDescriptor", EmitDefaultValue = false)]
        public string EntryGradeLevelDescriptor { get; set; }

        /// <summary>
        /// Returns indented JSON that Json.NET builds from the DataMember properties, leaving out
        /// the null ones. For example, an object built with only an id yields just the id member.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
