/*
 * Pairs a curriculum-used descriptor with an implementation status descriptor; both are strings,
 * filled by the constructor or setters and dropped from JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseCurriculumUsed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseCurriculumUsed" /> class.
        /// </summary>
        public MnCourseCurriculumUsed() { }

        /// <summary>
        /// Stores both strings exactly as passed; supplying only the first leaves the status null
        /// and its key absent from the output.
        /// </summary>
        public MnCourseCurriculumUsed(string curriculumUsedDescriptor = default, string implementationStatusDescriptor = default)
        {
            this.CurriculumUsedDescriptor = curriculumUsedDescriptor;
            this.ImplementationStatusDescriptor = implementationStatusDescriptor;
        }

        [DataMember(Name = "curriculumUsedDescriptor", EmitDefaultValue = false)]
        public string CurriculumUsedDescriptor { get; set; }

        /// <summary>
        /// An empty string is not the default for string, so "" is still serialized; only null is
        /// dropped.
        /// </summary>
        [DataMember(Name = "implementationStatusDescriptor", EmitDefaultValue = false)]
        public string ImplementationStatusDescriptor { get; set; }
    }
}
