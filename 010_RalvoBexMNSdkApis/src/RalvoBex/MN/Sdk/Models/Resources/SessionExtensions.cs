/*
 * Wraps the MN session extension under one "MN" key, which is omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class SessionExtensions
    {
        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnSessionExtension MN { get; set; }
    }
}
