/*
 * Wraps one staff unique id string, which can be set by the constructor or the setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStaffReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffReference" /> class.
        /// </summary>
        public RalvoBexStaffReference() { }

        /// <summary>
        /// Omitting the argument leaves StaffUniqueId null, which drops the field from the output
        /// and leaves an empty object.
        /// </summary>
        public RalvoBexStaffReference(string staffUniqueId = default)
        {
            this.StaffUniqueId = staffUniqueId;
        }

        [DataMember(Name = "staffUniqueId", EmitDefaultValue = false)]
        public string StaffUniqueId { get; set; }
    }
}
