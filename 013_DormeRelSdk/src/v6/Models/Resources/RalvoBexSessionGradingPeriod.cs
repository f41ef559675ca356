/*
 * Wraps a single grading-period reference so it can appear as one entry of a session's
 * gradingPeriods list. The constructor stores the reference as given, and a null reference is
 * omitted when serialized, which leaves an empty JSON object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexSessionGradingPeriod
    /// </summary>
    [DataContract]
    public partial class RalvoBexSessionGradingPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSessionGradingPeriod" /> class.
        /// </summary>
        public RalvoBexSessionGradingPeriod() { }

        public RalvoBexSessionGradingPeriod(RalvoBexGradingPeriodReference gradingPeriodReference = default)
        {
            // No copy is made: this instance shares the reference object the caller passed in.
            this.GradingPeriodReference = gradingPeriodReference;
        }

        [DataMember(Name = "gradingPeriodReference", EmitDefaultValue = false)]
        public RalvoBexGradingPeriodReference GradingPeriodReference { get; set; }
    }
}
