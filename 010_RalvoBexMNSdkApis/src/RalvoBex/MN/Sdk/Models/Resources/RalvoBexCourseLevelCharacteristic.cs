/*
 * Holds one course-level characteristic descriptor as a string; RalvoBexCourse keeps a list of
 * these, one per characteristic.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseLevelCharacteristic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseLevelCharacteristic" /> class.
        /// </summary>
        public RalvoBexCourseLevelCharacteristic() { }

        /// <summary>
        /// Calling this with no argument leaves the descriptor null, and the element then
        /// serializes as an empty object inside that list.
        /// </summary>
        public RalvoBexCourseLevelCharacteristic(string courseLevelCharacteristicDescriptor = default)
        {
            this.CourseLevelCharacteristicDescriptor = courseLevelCharacteristicDescriptor;
        }

        [DataMember(Name = "courseLevelCharacteristicDescriptor", EmitDefaultValue = false)]
        public string CourseLevelCharacteristicDescriptor { get; set; }
    }
}
