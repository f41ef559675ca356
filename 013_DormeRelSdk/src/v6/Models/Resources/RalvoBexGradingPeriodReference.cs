/*
 * Carries four key values for a grading period: descriptor, period sequence, school id and school
 * year. A grading period record holds the same values in its own fields and its school and
 * school-year references. This class has no link property and no ToJson method.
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
    /// RalvoBexGradingPeriodReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexGradingPeriodReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGradingPeriodReference" /> class.
        /// </summary>
        public RalvoBexGradingPeriodReference() { }

        /// <summary>
        /// All four values are optional; any left null is dropped from the serialized reference, so
        /// a partial key can be written.
        /// </summary>
        public RalvoBexGradingPeriodReference(string gradingPeriodDescriptor = default, int? periodSequence = default, long? schoolId = default, int? schoolYear = default)
        {
            this.GradingPeriodDescriptor = gradingPeriodDescriptor;
            this.PeriodSequence = periodSequence;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "gradingPeriodDescriptor", EmitDefaultValue = false)]
        public string GradingPeriodDescriptor { get; set; }

        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }

        [DataMember(Name = "periodSequence", EmitDefaultValue = false)]
        public int? PeriodSequence { get; set; }
    }
}
