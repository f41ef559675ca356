/*
 * Data contract for a descriptor that holds two optional strings, serialized as codeValue and
 * description.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexContinuationOfServicesReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexContinuationOfServicesReasonDescriptor
    {
        /// <summary>
        /// With EmitDefaultValue false, a null value is left out of serialized output.
        /// </summary>
        [DataMember(Name = "codeValue", EmitDefaultValue = false)]
        public string CodeValue { get; set; }

        /// <summary>
        /// A null description is likewise omitted.
        /// </summary>
        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
