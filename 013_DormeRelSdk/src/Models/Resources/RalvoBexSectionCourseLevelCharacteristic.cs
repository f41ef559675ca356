/*
 * Wraps a single course level characteristic descriptor so that a RalvoBexSection can carry a list
 * of them, each serialized as an object with one key.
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
    /// RalvoBexSectionCourseLevelCharacteristic
    /// </summary>
    [DataContract]
    public partial class RalvoBexSectionCourseLevelCharacteristic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSectionCourseLevelCharacteristic" /> class.
        /// </summary>
        public RalvoBexSectionCourseLevelCharacteristic() { }

        /// <summary>
        /// Stores the descriptor as given. A null descriptor yields an empty JSON object because
        /// EmitDefaultValue is false.
        /// </summary>
        public RalvoBexSectionCourseLevelCharacteristic(string courseLevelCharacteristicDescriptor = default)
        {
            this.CourseLevelCharacteristicDescriptor = courseLevelCharacteristicDescriptor;
        }

        [DataMember(Name = "courseLevelCharacteristicDescriptor", EmitDefaultValue = false)]
        public string CourseLevelCharacteristicDescriptor { get; set; }
    }
}
