/*
 * Pairs an instructional approach descriptor with an implementation status descriptor for one
 * course offering; MnCourseOfferingExtension holds a list of these, and a null member is left out
 * of the JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnCourseOfferingInstructionalApproach
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MnCourseOfferingInstructionalApproach" /> class.
        /// </summary>
        public MnCourseOfferingInstructionalApproach() { }

        /// <summary>
        /// Stores both strings unchanged; new MnCourseOfferingInstructionalApproach("a") sets only
        /// the first, leaving the status null.
        /// </summary>
        public MnCourseOfferingInstructionalApproach(string instructionalApproachDescriptor = default, string implementationStatusDescriptor = default)
        {
            this.InstructionalApproachDescriptor = instructionalApproachDescriptor;
            this.ImplementationStatusDescriptor = implementationStatusDescriptor;
        }

        [DataMember(Name = "instructionalApproachDescriptor", EmitDefaultValue = false)]
        public string InstructionalApproachDescriptor { get; set; }

        /// <summary>
        /// Only null counts as the default here, so an empty string is still written.
        /// </summary>
        [DataMember(Name = "implementationStatusDescriptor", EmitDefaultValue = false)]
        public string ImplementationStatusDescriptor { get; set; }
    }
}
