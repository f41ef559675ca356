/*
 * Models a staff member's assignment to a section over a date range, holding references to the
 * section and the staff member, a classroom position descriptor, and optional begin and end dates.
 * Its constructor has six parameters and stores each one, and ToJson writes the non-null members
 * as indented JSON.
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
    /// RalvoBexStaffSectionAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffSectionAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffSectionAssociation" /> class.
        /// </summary>
        public RalvoBexStaffSectionAssociation() { }

        /// <summary>
        /// Parameter order differs from property declaration order, so positional callers must
        /// follow this list, not the order of the properties below.
        /// </summary>
        public RalvoBexStaffSectionAssociation(string id = default, DateTime? beginDate = default, RalvoBexSectionReference sectionReference = default, RalvoBexStaffReference staffReference = default, string classroomPositionDescriptor = default, DateTime? endDate = default)
        {
            this.Id = id;
            this.BeginDate = beginDate;
            this.SectionReference = sectionReference;
            this.StaffReference = staffReference;
            this.ClassroomPositionDescriptor = classroomPositionDescriptor;
            this.EndDate = endDate;
        }

        [DataMember(Name = "sectionReference", EmitDefaultValue = false)]
        public RalvoBexSectionReference SectionReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Serialized through SwaggerDateConverter rather than Json.NET's default date handling;
        /// null means no begin date and leaves the key out.
        /// </summary>
        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        /// <summary>
        /// Nothing here compares EndDate with BeginDate, and either one may be null.
        /// </summary>
        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "staffReference", EmitDefaultValue = false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        [DataMember(Name = "classroomPositionDescriptor", EmitDefaultValue = false)]
        public string ClassroomPositionDescriptor { get; set; }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
