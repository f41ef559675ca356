/*
 * Data contract with three strings (a unique id, a last surname and a first name) that can be set
 * only through properties; each is omitted from the output while null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStaff
    {
        [DataMember(Name = "staffUniqueId", EmitDefaultValue = false)]
        public string StaffUniqueId { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }
    }
}
