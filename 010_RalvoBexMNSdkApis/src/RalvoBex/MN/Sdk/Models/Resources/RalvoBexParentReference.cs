/*
 * Identifies a parent by a unique id string; the value is stored as given, and a null id leaves
 * the serialized object empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexParentReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexParentReference" /> class.
        /// </summary>
        public RalvoBexParentReference() { }

        public RalvoBexParentReference(string parentUniqueId = default)
        {
            this.ParentUniqueId = parentUniqueId;
        }

        [DataMember(Name = "parentUniqueId", EmitDefaultValue = false)]
        public string ParentUniqueId { get; set; }
    }
}
