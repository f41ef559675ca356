/*
 * Identifies a grading period by its descriptor, name, school id and school year. RalvoBexGrade
 * and RalvoBexSessionGradingPeriod carry these fields to point at a period without embedding it.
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
    /// RalvoBexGradingPeriodReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexGradingPeriodReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexGradingPeriodReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexGradingPeriodReference() { }

        /// <summary>
        /// Keeps the four key values and drops the trailing object argument. None of the key fields
        /// is required, so a partial key can be built.
        /// </summary>
        public RalvoBexGradingPeriodReference(string gradingPeriodDescriptor = default, string gradingPeriodName = default, long? schoolId = default, int? schoolYear = default, object unused4 = null)
        {
            this.GradingPeriodDescriptor = gradingPeriodDescriptor;
            this.GradingPeriodName = gradingPeriodName;
            this.SchoolId = schoolId;
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "gradingPeriodDescriptor", EmitDefaultValue = false)]
        public string GradingPeriodDescriptor { get; set; }

        [DataMember(Name = "gradingPeriodName", EmitDefaultValue = false)]
        public string GradingPeriodName { get; set; }

        /// <summary>
        /// SchoolId is long? here, while RalvoBexSchool exposes schoolId as int?, so a value taken
        /// from a school widens without loss.
        /// </summary>
        [DataMember(Name = "schoolId", EmitDefaultValue = false)]
        public long? SchoolId { get; set; }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
