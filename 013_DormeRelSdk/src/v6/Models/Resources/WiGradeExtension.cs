/*
 * Holds one extension field for a grade, written under "certificatedProgramStatusDescriptor" and
 * omitted while it is null.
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
    /// WiGradeExtension
    /// </summary>
    [DataContract]
    public partial class WiGradeExtension
    {
        [DataMember(Name = "certificatedProgramStatusDescriptor", EmitDefaultValue = false)]
        public string CertificatedProgramStatusDescriptor { get; set; }
    }
}
