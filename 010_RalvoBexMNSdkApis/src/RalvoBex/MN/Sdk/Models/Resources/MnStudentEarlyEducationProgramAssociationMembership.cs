/*
 * Describes one entry of an early education association's Memberships list: an attendance-unit
 * descriptor, attendance and membership hours as nullable doubles, and a whole-number enrollment
 * percentage. Each value is optional and is dropped from the serialized output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnStudentEarlyEducationProgramAssociationMembership
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnStudentEarlyEducationProgramAssociationMembership" /> class.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociationMembership() { }

        /// <summary>
        /// Values are stored exactly as passed, with no range or consistency checks between the
        /// hours and the percent.
        /// </summary>
        public MnStudentEarlyEducationProgramAssociationMembership(string membershipAttendanceUnitDescriptor = default, double? serviceAttendanceHours = default, double? serviceMembershipHours = default, int? percentEnrolled = default)
        {
            this.MembershipAttendanceUnitDescriptor = membershipAttendanceUnitDescriptor;
            this.ServiceAttendanceHours = serviceAttendanceHours;
            this.ServiceMembershipHours = serviceMembershipHours;
            this.PercentEnrolled = percentEnrolled;
        }

        [DataMember(Name = "membershipAttendanceUnitDescriptor", EmitDefaultValue = false)]
        public string MembershipAttendanceUnitDescriptor { get; set; }

        /// <summary>
        /// An int? holds whole numbers only, so a fractional percent must be rounded before it is
        /// assigned; 0 is still written, since only null is skipped.
        /// </summary>
        [DataMember(Name = "percentEnrolled", EmitDefaultValue = false)]
        public int? PercentEnrolled { get; set; }

        [DataMember(Name = "serviceAttendanceHours", EmitDefaultValue = false)]
        public double? ServiceAttendanceHours { get; set; }

        [DataMember(Name = "serviceMembershipHours", EmitDefaultValue = false)]
        public double? ServiceMembershipHours { get; set; }
    }
}
