/*
 * Exposes a single data member serialized under the key "MN", which is omitted while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class ParentExtensions
    {
        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnParentExtension MN { get; set; }
    }
}
