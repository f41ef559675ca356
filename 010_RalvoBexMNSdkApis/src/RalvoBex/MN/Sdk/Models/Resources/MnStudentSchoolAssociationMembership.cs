/*
 * Holds the membership figures of a student school association: an attendance-unit descriptor,
 * days attended, membership days and a membership percent, all optional. They are set by the
 * constructor or the setters, and each is omitted from serialized output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentSchoolAssociationMembership
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentSchoolAssociationMembership" /> class.
        /// </summary>
        public MnStudentSchoolAssociationMembership() { }

        public MnStudentSchoolAssociationMembership(string membershipAttendanceUnitDescriptor = default, double? daysAttended = default, int? membershipDays = default, int? membershipPercent = default)
        {
            this.MembershipAttendanceUnitDescriptor = membershipAttendanceUnitDescriptor;
            this.DaysAttended = daysAttended;
            this.MembershipDays = membershipDays;
            this.MembershipPercent = membershipPercent;
        }

        [DataMember(Name = "membershipAttendanceUnitDescriptor", EmitDefaultValue = false)]
        public string MembershipAttendanceUnitDescriptor { get; set; }

        /// <summary>
        /// DaysAttended is a double while MembershipDays is an int, so partial days such as 172.5
        /// fit here but the membership day count must be whole.
        /// </summary>
        [DataMember(Name = "daysAttended", EmitDefaultValue = false)]
        public double? DaysAttended { get; set; }

        [DataMember(Name = "membershipDays", EmitDefaultValue = false)]
        public int? MembershipDays { get; set; }

        /// <summary>
        /// 0 is serialized, since only null counts as the default for int?; no range is enforced.
        /// </summary>
        [DataMember(Name = "membershipPercent", EmitDefaultValue = false)]
        public int? MembershipPercent { get; set; }
    }
}
