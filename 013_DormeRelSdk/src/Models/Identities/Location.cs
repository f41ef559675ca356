/*
 * Holds a birth place, used by both request types and by IdentityResponse.BirthLocation. The
 * constructor fills city, country, state abbreviation and county. The four other members can be
 * reached only through their setters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// Location: a place of birth. The third constructor position is passed as null by every
    /// caller and is not kept.
    /// </summary>
    [DataContract]
    public partial class Location
    {
        public Location() { }

        /// <summary>
        /// The third parameter is ignored, so new Location("a", "b", null, "c", "d") sets City "a",
        /// Country "b", StateAbbreviation "c" and County "d".
        /// </summary>
        public Location(string city = default, string country = default, object unused2 = null, string stateAbbreviation = default, string county = default)
        {
            this.City = city;
            this.Country = country;
            this.StateAbbreviation = stateAbbreviation;
            this.County = county;
        }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "stateAbbreviation", EmitDefaultValue = false)]
        public string StateAbbreviation { get; set; }

        [DataMember(Name = "county", EmitDefaultValue = false)]
        public string County { get; set; }

        /// <summary>
        /// InternationalProvince, CountryDescriptor, StateAbbreviationDescriptor and CountyFIPSCode
        /// have no constructor parameter. They stay null, and so out of the JSON, unless they are
        /// set directly.
        /// </summary>
        [DataMember(Name = "internationalProvince", EmitDefaultValue = false)]
        public string InternationalProvince { get; set; }

        [DataMember(Name = "countryDescriptor", EmitDefaultValue = false)]
        public string CountryDescriptor { get; set; }

        [DataMember(Name = "stateAbbreviationDescriptor", EmitDefaultValue = false)]
        public string StateAbbreviationDescriptor { get; set; }

        [DataMember(Name = "countyFIPSCode", EmitDefaultValue = false)]
        public string CountyFIPSCode { get; set; }
    }
}
