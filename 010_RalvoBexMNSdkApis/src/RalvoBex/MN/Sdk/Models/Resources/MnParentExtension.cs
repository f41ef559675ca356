/*
 * Adds parent-level fields to the data contract: household income and size, an
 * interpreter-assistance flag, a birth date and a volunteer descriptor. All of them are nullable
 * and left out of the JSON when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class MnParentExtension
    {
        [DataMember(Name = "householdIncome", EmitDefaultValue = false)]
        public double? HouseholdIncome { get; set; }

        [DataMember(Name = "householdSize", EmitDefaultValue = false)]
        public int? HouseholdSize { get; set; }

        /// <summary>
        /// false is still written, because the default for bool? is null, not false.
        /// </summary>
        [DataMember(Name = "receivingInterpreterAssistance", EmitDefaultValue = false)]
        public bool? ReceivingInterpreterAssistance { get; set; }

        /// <summary>
        /// Json.NET reads and writes this date through SwaggerDateConverter instead of its own
        /// default date handling.
        /// </summary>
        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "classroomVolunteerDescriptor", EmitDefaultValue = false)]
        public string ClassroomVolunteerDescriptor { get; set; }
    }
}
