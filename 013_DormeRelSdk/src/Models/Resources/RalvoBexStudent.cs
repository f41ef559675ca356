/*
 * Models a student record: identity fields, names, birth date and place, a visa list and a
 * multiple-birth flag. The constructor fills seven of these, and the rest, such as Visas and the
 * birth place fields, are set only through their setters or by deserialization. ToJson writes the
 * populated members as indented JSON and skips nulls.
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
    /// RalvoBexStudent
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudent" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStudent() { }

        /// <summary>
        /// Of the 26 zero-based positions, the kept ones are id 0, studentUniqueId 1, birthDate 5,
        /// firstName 11, generationCodeSuffix 12, lastSurname 14 and middleName 16; a positional
        /// call that puts a surname at position 13 instead of 14 loses it silently.
        /// </summary>
        public RalvoBexStudent(string id = default, string studentUniqueId = default, object unused2 = null, object unused3 = null, object unused4 = null, DateTime? birthDate = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, string firstName = default, string generationCodeSuffix = default, object unused13 = null, string lastSurname = default, object unused15 = null, string middleName = default, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null, object unused24 = null, object unused25 = null)
        {
            this.Id = id;
            this.StudentUniqueId = studentUniqueId;
            this.BirthDate = birthDate;
            this.FirstName = firstName;
            this.GenerationCodeSuffix = generationCodeSuffix;
            this.LastSurname = lastSurname;
            this.MiddleName = middleName;
        }

        /// <summary>
        /// Held as a plain string with no date converter, so its text is written exactly as set.
        /// </summary>
        [DataMember(Name = "dateEnteredUS", EmitDefaultValue = false)]
        public string DateEnteredUS { get; set; }

        /// <summary>
        /// Nullable, so null is omitted from the JSON while false is still written as false.
        /// </summary>
        [DataMember(Name = "multipleBirthStatus", EmitDefaultValue = false)]
        public bool? MultipleBirthStatus { get; set; }

        [DataMember(Name = "visas", EmitDefaultValue = false)]
        public List<RalvoBexStudentVisa> Visas { get; set; }

        [DataMember(Name = "birthCity", EmitDefaultValue = false)]
        public string BirthCity { get; set; }

        [DataMember(Name = "birthStateAbbreviationDescriptor", EmitDefaultValue = false)]
        public string BirthStateAbbreviationDescriptor { get; set; }

        [DataMember(Name = "birthCountryDescriptor", EmitDefaultValue = false)]
        public string BirthCountryDescriptor { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }

        /// <summary>
        /// Unlike DateEnteredUS, this date goes through SwaggerDateConverter.
        /// </summary>
        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "generationCodeSuffix", EmitDefaultValue = false)]
        public string GenerationCodeSuffix { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        public virtual string ToJson()
        {
            // Only DataMember properties appear, under their Name values, so a student built with
            // just a first and last name yields two entries.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
