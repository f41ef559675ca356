/*
 * Holds the fields of an identity create request as a data contract whose properties can each be
 * null. Every member sets EmitDefaultValue to false, so a null property is left out of the
 * serialized output rather than written as null. The parameterized constructor copies its
 * arguments straight into the matching properties, so any argument left at its default becomes
 * null and is omitted when the request is serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Models.Identity
{
    [DataContract]
    public class IdentityCreateRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityCreateRequest" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public IdentityCreateRequest() { }

        /// <summary>
        /// Every parameter is optional, so callers can name only the fields they need; positional
        /// callers must still fill the second slot before birthDate.
        /// </summary>
        public IdentityCreateRequest(string value = default, object unused1 = null, DateTime? birthDate = default, Location birthData = default, string position = default, string firstName = default, string suffix = default, string lastSurname = default, string middleName = default, string sex = default)
        {
            this.Value = value;
            this.BirthDate = birthDate;
            // Stores the given Location reference itself, so later changes made to that object
            // show up in this request.
            this.BirthData = birthData;
            this.Position = position;
            this.FirstName = firstName;
            this.Suffix = suffix;
            this.LastSurname = lastSurname;
            this.MiddleName = middleName;
            this.Sex = sex;
        }

        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }

        /// <summary>
        /// The date is read and written through SwaggerDateConverter instead of the default
        /// DateTime handling when Newtonsoft.Json processes it.
        /// </summary>
        [DataMember(Name = "birthDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? BirthDate { get; set; }

        [DataMember(Name = "birthData", EmitDefaultValue = false)]
        public Location BirthData { get; set; }

        [DataMember(Name = "position", EmitDefaultValue = false)]
        public string Position { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "suffix", EmitDefaultValue = false)]
        public string Suffix { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }

        [DataMember(Name = "sex", EmitDefaultValue = false)]
        public string Sex { get; set; }
    }
}
