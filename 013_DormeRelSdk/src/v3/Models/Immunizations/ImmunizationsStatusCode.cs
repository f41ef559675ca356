using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace DormeRel.Sdk.v3.Models.Immunizations
{
        /// <summary>
        /// StringEnumConverter writes the EnumMember text, so JSON carries "0" to "3". The numeric
        /// members are 1 to 4, one higher: casting NUMBER_0 to int gives 1, not 0.
        /// default(ImmunizationsStatusCode) is 0, which names no member.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ImmunizationsStatusCode
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 1,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 2,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 3,
            /// <summary>
            /// Enum NUMBER_3 for 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 4        }
}
