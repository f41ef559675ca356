/*
 * Data contract wrapping one level-characteristic descriptor string, the element type of
 * RalvoBexCourse.LevelCharacteristics; with the descriptor null it serializes with no members.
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
    /// RalvoBexCourseLevelCharacteristic
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseLevelCharacteristic
    {
        [DataMember(Name = "courseLevelCharacteristicDescriptor", EmitDefaultValue = false)]
        public string CourseLevelCharacteristicDescriptor { get; set; }
    }
}
