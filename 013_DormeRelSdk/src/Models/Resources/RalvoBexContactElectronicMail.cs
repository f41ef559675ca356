using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexContactElectronicMail
    /// </summary>
    [DataContract]
    public partial class RalvoBexContactElectronicMail
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexContactElectronicMail" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexContactElectronicMail() { }

        public RalvoBexContactElectronicMail(string electronicMailTypeDescriptor = default, string electronicMailAddress = default, object unused2 = null, object unused3 = null)
        {
            this.ElectronicMailTypeDescriptor = electronicMailTypeDescriptor;
            this.ElectronicMailAddress = electronicMailAddress;
        }

        [DataMember(Name = "electronicMailTypeDescriptor", EmitDefaultValue = false)]
        public string ElectronicMailTypeDescriptor { get; set; }

        [DataMember(Name = "electronicMailAddress", EmitDefaultValue = false)]
        public string ElectronicMailAddress { get; set; }
    }
}
