/*
 * Holds one nullable day total for a session, left out of the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnSessionExtension
    {
        [DataMember(Name = "totalDaysInSession", EmitDefaultValue = false)]
        public double? TotalDaysInSession { get; set; }
    }
}
