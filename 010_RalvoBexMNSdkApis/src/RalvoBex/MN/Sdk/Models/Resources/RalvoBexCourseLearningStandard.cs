/*
 * Wraps a single learning-standard reference so that a course can list the standards it covers; a
 * null reference serializes as an empty object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexCourseLearningStandard
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexCourseLearningStandard" /> class.
        /// </summary>
        public RalvoBexCourseLearningStandard() { }

        /// <summary>
        /// The reference object is stored as passed, not copied, so later edits to it are visible
        /// through this wrapper.
        /// </summary>
        public RalvoBexCourseLearningStandard(RalvoBexLearningStandardReference learningStandardReference = default)
        {
            this.LearningStandardReference = learningStandardReference;
        }

        [DataMember(Name = "learningStandardReference", EmitDefaultValue = false)]
        public RalvoBexLearningStandardReference LearningStandardReference { get; set; }
    }
}
