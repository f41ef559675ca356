using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexContactReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexContactReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexContactReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexContactReference() { }

        public RalvoBexContactReference(string contactUniqueId = default, object unused1 = null)
        {
            this.ContactUniqueId = contactUniqueId;
        }

        [DataMember(Name = "contactUniqueId", EmitDefaultValue = false)]
        public string ContactUniqueId { get; set; }
    }
}
