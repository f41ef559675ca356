/*
 * Models a student's migrant-education program association as a data contract. It declares no
 * constructor, so instances come from the implicit parameterless one, typically filled with an
 * object initializer. It has no ToJson method, so a serializer such as Json.NET is called on it
 * directly and uses the DataMember names as keys. All four date properties use
 * SwaggerDateConverter, and each null member is omitted from the output.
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
    /// RalvoBexStudentMigrantEducationProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentMigrantEducationProgramAssociation
    {
        [DataMember(Name = "studentReference", EmitDefaultValue = false)]
        public RalvoBexStudentReference StudentReference { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "beginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BeginDate { get; set; }

        [DataMember(Name = "programReference", EmitDefaultValue = false)]
        public RalvoBexProgramReference ProgramReference { get; set; }

        [DataMember(Name = "continuationOfServicesReasonDescriptor", EmitDefaultValue = false)]
        public string ContinuationOfServicesReasonDescriptor { get; set; }

        [DataMember(Name = "eligibilityExpirationDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EligibilityExpirationDate { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Kept as a plain string rather than DateTime?, so no date converter applies and the text
        /// is written exactly as assigned.
        /// </summary>
        [DataMember(Name = "lastQualifyingMove", EmitDefaultValue = false)]
        public string LastQualifyingMove { get; set; }

        /// <summary>
        /// A null list is omitted from the output, while an empty list is written as [].
        /// </summary>
        [DataMember(Name = "priorityForServices", EmitDefaultValue = false)]
        public List<RalvoBexStudentMigrantEducationProgramAssociationPriorityForService> PriorityForServices { get; set; }

        [DataMember(Name = "qualifyingArrivalDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? QualifyingArrivalDate { get; set; }
    }
}
