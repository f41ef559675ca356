/*
 * Pairs an assessment tool descriptor with an implementation status descriptor, both plain strings
 * set through the constructor or properties and each omitted from JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseAssessmentTool
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseAssessmentTool" /> class.
        /// </summary>
        public MnCourseAssessmentTool() { }

        /// <summary>
        /// Each argument is stored as given, with no checking; passing only the first leaves
        /// ImplementationStatusDescriptor null, so that key is not serialized.
        /// </summary>
        public MnCourseAssessmentTool(string assessmentToolDescriptor = default, string implementationStatusDescriptor = default)
        {
            this.AssessmentToolDescriptor = assessmentToolDescriptor;
            this.ImplementationStatusDescriptor = implementationStatusDescriptor;
        }

        [DataMember(Name = "assessmentToolDescriptor", EmitDefaultValue = false)]
        public string AssessmentToolDescriptor { get; set; }

        /// <summary>
        /// Only null is skipped on output; an empty string is still written as "".
        /// </summary>
        [DataMember(Name = "implementationStatusDescriptor", EmitDefaultValue = false)]
        public string ImplementationStatusDescriptor { get; set; }
    }
}
