/*
 * Maps nine nullable or reference-typed properties to camelCase JSON member names for one
 * descriptor record; because each carries EmitDefaultValue false, any property still null at
 * serialization time is left out, so callers can send partial objects without zeros or nulls
 * appearing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Descriptors
{
    [DataContract]
    public class RalvoBexTermDescriptor
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Nullable int, so leaving it unset omits the key instead of emitting 0.
        /// </summary>
        [DataMember(Name = "termDescriptorId", EmitDefaultValue = false)]
        public int? TermDescriptorId { get; set; }

        [DataMember(Name = "codeValue", EmitDefaultValue = false)]
        public string CodeValue { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Converted by SwaggerDateConverter in JSON, as is the end date below.
        /// </summary>
        [DataMember(Name = "effectiveBeginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EffectiveBeginDate { get; set; }

        [DataMember(Name = "effectiveEndDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EffectiveEndDate { get; set; }

        [DataMember(Name = "namespace", EmitDefaultValue = false)]
        public string Namespace { get; set; }

        /// <summary>
        /// Also nullable, keeping an absent prior id apart from a real zero.
        /// </summary>
        [DataMember(Name = "priorDescriptorId", EmitDefaultValue = false)]
        public int? PriorDescriptorId { get; set; }

        [DataMember(Name = "shortDescription", EmitDefaultValue = false)]
        public string ShortDescription { get; set; }
    }
}
