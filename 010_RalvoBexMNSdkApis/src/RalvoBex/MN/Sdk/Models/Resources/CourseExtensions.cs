using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class CourseExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CourseExtensions" /> class.
        /// </summary>
        public CourseExtensions() { }

        public CourseExtensions(MnCourseExtension mN = default)
        {
            this.MN = mN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnCourseExtension MN { get; set; }
    }
}
