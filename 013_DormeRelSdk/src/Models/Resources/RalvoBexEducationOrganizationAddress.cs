/*
 * Data contract for an education organization's postal address. It has the same five string
 * members and JSON keys as RalvoBexContactAddress but no constructor, so it is filled through
 * property setters; null members are omitted.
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
    /// RalvoBexEducationOrganizationAddress
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationAddress
    {
        [DataMember(Name = "addressTypeDescriptor", EmitDefaultValue = false)]
        public string AddressTypeDescriptor { get; set; }

        [DataMember(Name = "streetNumberName", EmitDefaultValue = false)]
        public string StreetNumberName { get; set; }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// Holds the state descriptor text as given, with no check on its form.
        /// </summary>
        [DataMember(Name = "stateAbbreviationDescriptor", EmitDefaultValue = false)]
        public string StateAbbreviationDescriptor { get; set; }

        [DataMember(Name = "postalCode", EmitDefaultValue = false)]
        public string PostalCode { get; set; }
    }
}
