/*
 * Carries a class period's start and end times as raw strings through data-contract serialization.
 * The values are kept exactly as given, with no parsing and no check that the start comes before
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexClassPeriodMeetingTime
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexClassPeriodMeetingTime" /> class.
        /// </summary>
        public RalvoBexClassPeriodMeetingTime() { }

        /// <summary>
        /// The end time comes first, so the positional arguments ("10:00", "09:00") set EndTime to
        /// "10:00".
        /// </summary>
        public RalvoBexClassPeriodMeetingTime(string endTime = default, string startTime = default)
        {
            this.EndTime = endTime;
            this.StartTime = startTime;
        }

        [DataMember(Name = "endTime", EmitDefaultValue = false)]
        public string EndTime { get; set; }

        [DataMember(Name = "startTime", EmitDefaultValue = false)]
        public string StartTime { get; set; }
    }
}
