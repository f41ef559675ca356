/*
 * Wraps the extension data of a course offering under the JSON key "wi", holding one
 * WiCourseOfferingExtension. It can be built empty and filled later, or given the extension in the
 * constructor, and a null Wi leaves the key out entirely.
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
    /// CourseOfferingExtensions
    /// </summary>
    [DataContract]
    public partial class CourseOfferingExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CourseOfferingExtensions" /> class.
        /// </summary>
        public CourseOfferingExtensions() { }

        public CourseOfferingExtensions(WiCourseOfferingExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiCourseOfferingExtension Wi { get; set; }
    }
}
