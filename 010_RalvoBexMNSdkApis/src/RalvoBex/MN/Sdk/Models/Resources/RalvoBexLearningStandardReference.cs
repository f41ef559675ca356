using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexLearningStandardReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexLearningStandardReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexLearningStandardReference() { }

        public RalvoBexLearningStandardReference(string learningStandardId = default, object unused1 = null)
        {
            this.LearningStandardId = learningStandardId;
        }

        [DataMember(Name = "learningStandardId", EmitDefaultValue = false)]
        public string LearningStandardId { get; set; }
    }
}
