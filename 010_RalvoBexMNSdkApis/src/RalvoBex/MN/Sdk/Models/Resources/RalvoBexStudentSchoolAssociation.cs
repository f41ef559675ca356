/*
 * Holds one student school association: entry and exit-withdraw dates and descriptors, an entry
 * grade level, school and student references, and an extension object. The constructor keeps six
 * of its fourteen positional arguments; the exit fields and Ext can only be assigned through
 * properties. ToJson writes the object through Json.NET under the DataMember names, omits nulls
 * and routes both dates through SwaggerDateConverter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSchoolAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentSchoolAssociation() { }

        /// <summary>
        /// Placeholders sit between the kept arguments: schoolReference is sixth, studentReference
        /// eighth and entryTypeDescriptor fourteenth, so a positional call must pass values for
        /// unused2 through unused12 in between. Because those are typed object, a value placed one
        /// slot off still compiles and is silently dropped or misassigned.
        /// </summary>
        public RalvoBexStudentSchoolAssociation(string id = default, DateTime? entryDate = default, object unused2 = null, object unused3 = null, object unused4 = null, RalvoBexSchoolReference schoolReference = default, object unused6 = null, RalvoBexStudentReference studentReference = default, object unused8 = null, object unused9 = null, object unused10 = null, string entryGradeLevelDescriptor = default, object unused12 = null, string entryTypeDescriptor = default)
        {
            this.Id = id;
            this.EntryDate = entryDate;
            this.SchoolReference = schoolReference;
            this.StudentReference = studentReference;
            this.EntryGradeLevelDescriptor = entryGradeLevelDescriptor;
            this.EntryTypeDescriptor = entryTypeDescriptor;
        }

        /// <summary>
        /// SwaggerDateConverter handles this date for Json.NET; while it is null, the field is left
        /// out.
        /// </summary>
        [DataMember(Name = "exitWithdrawDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ExitWithdrawDate { get; set; }

        [DataMember(Name = "exitWithdrawTypeDescriptor", EmitDefaultValue = false)]
        public string ExitWithdrawTypeDescriptor { get; set; }

        /// <summary>
        /// Serialized under "_ext"; with no constructor parameter for it, it stays null and absent
        /// from the output until assigned.
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public StudentSchoolAssociationExtensions Ext { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "entryDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EntryDate { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "entryGradeLevelDescriptor", EmitDefaultValue = false)]
        public string EntryGradeLevelDescriptor { get; set; }

        [DataMember(Name = "entryTypeDescriptor", EmitDefaultValue = false)]
        public string EntryTypeDescriptor { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
