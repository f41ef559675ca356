/*
 * Places one MnClassPeriodExtension under the JSON key "MN", omitting that key whenever the value
 * is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class ClassPeriodExtensions
    {
        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnClassPeriodExtension MN { get; set; }
    }
}
