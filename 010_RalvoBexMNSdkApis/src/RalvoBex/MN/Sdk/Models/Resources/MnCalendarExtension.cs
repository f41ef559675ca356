/*
 * Adds three calendar fields, a descriptor string and two numbers, each written under its
 * camelCase key and left out when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCalendarExtension
    {
        [DataMember(Name = "kindergartenScheduleDescriptor", EmitDefaultValue = false)]
        public string KindergartenScheduleDescriptor { get; set; }

        /// <summary>
        /// double? rather than int?, so fractional values such as 172.5 are kept.
        /// </summary>
        [DataMember(Name = "instructionalDays", EmitDefaultValue = false)]
        public double? InstructionalDays { get; set; }

        [DataMember(Name = "lengthOfDay", EmitDefaultValue = false)]
        public int? LengthOfDay { get; set; }
    }
}
