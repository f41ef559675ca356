using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStaffReference() { }

        public RalvoBexStaffReference(string staffUniqueId = default, object unused1 = null)
        {
            this.StaffUniqueId = staffUniqueId;
        }

        [DataMember(Name = "staffUniqueId", EmitDefaultValue = false)]
        public string StaffUniqueId { get; set; }
    }
}
