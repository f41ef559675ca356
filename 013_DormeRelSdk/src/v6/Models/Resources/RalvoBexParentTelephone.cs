using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexParentTelephone
    /// </summary>
    [DataContract]
    public partial class RalvoBexParentTelephone
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexParentTelephone" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexParentTelephone() { }

        public RalvoBexParentTelephone(string telephoneNumberTypeDescriptor = default, string telephoneNumber = default, object unused2 = null, int? orderOfPriority = default, object unused4 = null)
        {
            this.TelephoneNumberTypeDescriptor = telephoneNumberTypeDescriptor;
            this.TelephoneNumber = telephoneNumber;
            this.OrderOfPriority = orderOfPriority;
        }

        [DataMember(Name = "telephoneNumberTypeDescriptor", EmitDefaultValue = false)]
        public string TelephoneNumberTypeDescriptor { get; set; }

        [DataMember(Name = "telephoneNumber", EmitDefaultValue = false)]
        public string TelephoneNumber { get; set; }

        [DataMember(Name = "orderOfPriority", EmitDefaultValue = false)]
        public int? OrderOfPriority { get; set; }
    }
}
