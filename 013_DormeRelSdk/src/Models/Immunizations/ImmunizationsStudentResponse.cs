/*
 * Holds a status code and a data payload, both as plain strings, so any further parsing of Data is
 * up to the caller. Null members are omitted when serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Immunizations
{
    /// <summary>
    /// ImmunizationsStudentResponse
    /// </summary>
    [DataContract]
    public partial class ImmunizationsStudentResponse
    {
        [DataMember(Name = "statusCode", EmitDefaultValue = false)]
        public string StatusCode { get; set; }

        [DataMember(Name = "data", EmitDefaultValue = false)]
        public string Data { get; set; }
    }
}
