/*
 * Describes a staff member as a data contract whose properties map to the camelCase names in their
 * DataMember attributes. It has no constructor, so values are set through the setters, and null
 * properties are left out when serialized.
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
    /// RalvoBexStaff
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaff
    {
        [DataMember(Name = "staffUniqueId", EmitDefaultValue = false)]
        public string StaffUniqueId { get; set; }

        /// <summary>
        /// Each element carries one code string; a null list is left out of the output.
        /// </summary>
        [DataMember(Name = "identificationCodes", EmitDefaultValue = false)]
        public List<RalvoBexStaffIdentificationCode> IdentificationCodes { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }
    }
}
