/*
 * Adds a delivery-mode descriptor and a minutes-per-term count to a section, each omitted from the
 * JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnSectionExtension
    {
        [DataMember(Name = "instructionalDeliveryModeDescriptor", EmitDefaultValue = false)]
        public string InstructionalDeliveryModeDescriptor { get; set; }

        /// <summary>
        /// Nullable, so 0 is written; only null is skipped.
        /// </summary>
        [DataMember(Name = "instructionMinutesPerTerm", EmitDefaultValue = false)]
        public int? InstructionMinutesPerTerm { get; set; }
    }
}
