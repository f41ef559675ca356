/*
 * Data contract wrapping one education organization identification code string; when the code is
 * null, the object serializes with no members.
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
    /// RalvoBexEducationOrganizationIdentificationCode
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationIdentificationCode
    {
        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }
    }
}
