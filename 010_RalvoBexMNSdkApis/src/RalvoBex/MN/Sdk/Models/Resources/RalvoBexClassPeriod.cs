using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexClassPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexClassPeriod" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexClassPeriod() { }

        public RalvoBexClassPeriod(string id = default, string classPeriodName = default, RalvoBexSchoolReference schoolReference = default, List<RalvoBexClassPeriodMeetingTime> meetingTimes = default, object unused4 = null, object unused5 = null, ClassPeriodExtensions ext = default)
        {
            this.Id = id;
            this.ClassPeriodName = classPeriodName;
            this.SchoolReference = schoolReference;
            this.MeetingTimes = meetingTimes;
            this.Ext = ext;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "classPeriodName", EmitDefaultValue = false)]
        public string ClassPeriodName { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        [DataMember(Name = "meetingTimes", EmitDefaultValue = false)]
        public List<RalvoBexClassPeriodMeetingTime> MeetingTimes { get; set; }

        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public ClassPeriodExtensions Ext { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
