using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Identity
{
    [DataContract]
    public class Location
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Location" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public Location() { }

        public Location(string state = default, string country = default, object unused2 = null, object unused3 = null)
        {
            this.State = state;
            this.Country = country;
        }

        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }
    }
}
