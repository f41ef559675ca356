/*
 * Models a staff member's assignment to a school: an id, a program assignment descriptor string,
 * and references to the school and the staff member. The constructor copies four of its arguments
 * into properties, and ToJson writes the result as indented JSON.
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
    /// RalvoBexStaffSchoolAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffSchoolAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffSchoolAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStaffSchoolAssociation() { }

        /// <summary>
        /// The school reference is the fourth argument and the staff reference the sixth, with
        /// discarded object slots between them, so positional calls must keep those gaps filled.
        /// </summary>
        public RalvoBexStaffSchoolAssociation(string id = default, string programAssignmentDescriptor = default, object unused2 = null, RalvoBexSchoolReference schoolReference = default, object unused4 = null, RalvoBexStaffReference staffReference = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null)
        {
            this.Id = id;
            this.ProgramAssignmentDescriptor = programAssignmentDescriptor;
            this.SchoolReference = schoolReference;
            this.StaffReference = staffReference;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "programAssignmentDescriptor", EmitDefaultValue = false)]
        public string ProgramAssignmentDescriptor { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "staffReference", EmitDefaultValue = false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        public virtual string ToJson()
        {
            // Null properties are left out of the output, so an unset SchoolReference produces no
            // key at all rather than a null value.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
