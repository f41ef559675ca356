using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStaffSectionAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffSectionAssociation" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStaffSectionAssociation() { }

        public RalvoBexStaffSectionAssociation(string id = default, RalvoBexSectionReference sectionReference = default, RalvoBexStaffReference staffReference = default, object unused3 = null, string classroomPositionDescriptor = default, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null)
        {
            this.Id = id;
            this.SectionReference = sectionReference;
            this.StaffReference = staffReference;
            this.ClassroomPositionDescriptor = classroomPositionDescriptor;
        }

        [DataMember(Name = "sectionReference", EmitDefaultValue = false)]
        public RalvoBexSectionReference SectionReference { get; set; }

        [DataMember(Name = "staffReference", EmitDefaultValue = false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "classroomPositionDescriptor", EmitDefaultValue = false)]
        public string ClassroomPositionDescriptor { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
