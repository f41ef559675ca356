/*
 * Wraps a MnCourseOfferingExtension under the JSON key "MN", set either through the constructor or
 * the property; a null value leaves the key out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class CourseOfferingExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CourseOfferingExtensions" /> class.
        /// </summary>
        public CourseOfferingExtensions() { }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor above, because C#
        /// prefers the overload that fills in no optional parameters.
        /// </summary>
        public CourseOfferingExtensions(MnCourseOfferingExtension mN = default)
        {
            this.MN = mN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnCourseOfferingExtension MN { get; set; }
    }
}
