/*
 * Wraps one grade level descriptor string as an element of a calendar's GradeLevels list. It is
 * set by the constructor or the setter and left out of the JSON while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCalendarGradeLevel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCalendarGradeLevel" /> class.
        /// </summary>
        public RalvoBexCalendarGradeLevel() { }

        public RalvoBexCalendarGradeLevel(string gradeLevelDescriptor = default)
        {
            this.GradeLevelDescriptor = gradeLevelDescriptor;
        }

        [DataMember(Name = "gradeLevelDescriptor", EmitDefaultValue = false)]
        public string GradeLevelDescriptor { get; set; }
    }
}
