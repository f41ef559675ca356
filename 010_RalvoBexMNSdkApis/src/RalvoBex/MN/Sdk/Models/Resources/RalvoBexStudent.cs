/*
 * Holds one student record with identity, name and birth fields. The constructor fills six of the
 * eight properties; MiddleName and GenerationCodeSuffix can only be set afterwards. ToJson writes
 * the object through Json.NET under the DataMember names, leaves out nulls and sends BirthDate
 * through SwaggerDateConverter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudent" /> class.
        /// </summary>
        public RalvoBexStudent() { }

        /// <summary>
        /// All six parameters are optional and map one to one, in order, to Id, StudentUniqueId,
        /// BirthDate, BirthSexDescriptor, FirstName and LastSurname; no value is checked or
        /// trimmed.
        /// </summary>
        public RalvoBexStudent(string id = default, string studentUniqueId = default, DateTime? birthDate = default, string birthSexDescriptor = default, string firstName = default, string lastSurname = default)
        {
            this.Id = id;
            this.StudentUniqueId = studentUniqueId;
            this.BirthDate = birthDate;
            this.BirthSexDescriptor = birthSexDescriptor;
            this.FirstName = firstName;
            this.LastSurname = lastSurname;
        }

        /// <summary>
        /// This is not a constructor parameter, so it stays null, and out of the JSON, unless it is
        /// set directly.
        /// </summary>
        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        [DataMember(Name = "generationCodeSuffix", EmitDefaultValue = false)]
        public string GenerationCodeSuffix { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }

        /// <summary>
        /// Json.NET handles this value with SwaggerDateConverter; a null birth date is omitted from
        /// the output.
        /// </summary>
        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "birthSexDescriptor", EmitDefaultValue = false)]
        public string BirthSexDescriptor { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Nested or missing values follow the same rule as the other fields: each null
            // property is skipped.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
