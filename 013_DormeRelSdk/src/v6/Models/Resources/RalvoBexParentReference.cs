/*
 * Points at a parent by its parentUniqueId alone, the same key field a parent record holds. It
 * offers only a parameterless constructor and one that sets that key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexParentReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexParentReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexParentReference" /> class.
        /// </summary>
        public RalvoBexParentReference() { }

        public RalvoBexParentReference(string parentUniqueId = default)
        {
            this.ParentUniqueId = parentUniqueId;
        }

        /// <summary>
        /// When null, the key is left out and the reference serializes as an empty object.
        /// </summary>
        [DataMember(Name = "parentUniqueId", EmitDefaultValue = false)]
        public string ParentUniqueId { get; set; }
    }
}
