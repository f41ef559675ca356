/*
 * Data contract for one postal address of a contact, used as the element type of
 * RalvoBexContact.Addresses. Every member is a string and is omitted from serialized output when
 * null.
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
    /// RalvoBexContactAddress
    /// </summary>
    [DataContract]
    public partial class RalvoBexContactAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexContactAddress" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexContactAddress() { }

        /// <summary>
        /// Positions 0 to 4 map in order to the five properties, and values passed at positions 5
        /// to 14 are dropped. A call such as (type, state, city, code, street, x) therefore stores
        /// only the first five.
        /// </summary>
        public RalvoBexContactAddress(string addressTypeDescriptor = default, string stateAbbreviationDescriptor = default, string city = default, string postalCode = default, string streetNumberName = default, object unused5 = null, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null)
        {
            this.AddressTypeDescriptor = addressTypeDescriptor;
            this.StateAbbreviationDescriptor = stateAbbreviationDescriptor;
            this.City = city;
            this.PostalCode = postalCode;
            this.StreetNumberName = streetNumberName;
        }

        /// <summary>
        /// This is set by the first constructor argument, ahead of state, city and street, so
        /// positional callers must follow the constructor's order rather than the order of these
        /// properties.
        /// </summary>
        [DataMember(Name = "addressTypeDescriptor", EmitDefaultValue = false)]
        public string AddressTypeDescriptor { get; set; }

        /// <summary>
        /// Holds the descriptor text as given, with no check on its form.
        /// </summary>
        [DataMember(Name = "stateAbbreviationDescriptor", EmitDefaultValue = false)]
        public string StateAbbreviationDescriptor { get; set; }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(Name = "postalCode", EmitDefaultValue = false)]
        public string PostalCode { get; set; }

        [DataMember(Name = "streetNumberName", EmitDefaultValue = false)]
        public string StreetNumberName { get; set; }
    }
}
