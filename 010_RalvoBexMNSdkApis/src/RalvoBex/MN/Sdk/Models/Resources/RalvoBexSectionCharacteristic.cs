/*
 * Wraps a single descriptor string for one section characteristic, set by the constructor or the
 * setter and omitted from the output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexSectionCharacteristic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionCharacteristic" /> class.
        /// </summary>
        public RalvoBexSectionCharacteristic() { }

        /// <summary>
        /// Leaving the argument out keeps the descriptor null, so the element serializes as an
        /// empty object.
        /// </summary>
        public RalvoBexSectionCharacteristic(string sectionCharacteristicDescriptor = default)
        {
            this.SectionCharacteristicDescriptor = sectionCharacteristicDescriptor;
        }

        [DataMember(Name = "sectionCharacteristicDescriptor", EmitDefaultValue = false)]
        public string SectionCharacteristicDescriptor { get; set; }
    }
}
