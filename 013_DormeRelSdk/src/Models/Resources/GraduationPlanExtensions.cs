/*
 * Holds the extension data of a graduation plan under the JSON key "wi". With no explicit
 * constructor it is filled through the setter, and a null Wi is omitted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// GraduationPlanExtensions
    /// </summary>
    [DataContract]
    public partial class GraduationPlanExtensions
    {
        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiGraduationPlanExtension Wi { get; set; }
    }
}
