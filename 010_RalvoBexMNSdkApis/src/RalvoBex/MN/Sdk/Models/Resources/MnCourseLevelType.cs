/*
 * Wraps one course level type descriptor string, serialized under "courseLevelTypeDescriptor" and
 * left out when null; MnCourseExtension keeps a list of these.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseLevelType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseLevelType" /> class.
        /// </summary>
        public MnCourseLevelType() { }

        /// <summary>
        /// The descriptor is stored unchanged; calling with no arguments picks the parameterless
        /// constructor instead.
        /// </summary>
        public MnCourseLevelType(string courseLevelTypeDescriptor = default)
        {
            this.CourseLevelTypeDescriptor = courseLevelTypeDescriptor;
        }

        [DataMember(Name = "courseLevelTypeDescriptor", EmitDefaultValue = false)]
        public string CourseLevelTypeDescriptor { get; set; }
    }
}
