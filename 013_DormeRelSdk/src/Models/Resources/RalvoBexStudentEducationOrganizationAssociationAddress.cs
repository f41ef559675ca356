/*
 * Models one address entry of a student–education organization association. The constructor copies
 * six values into properties, and Newtonsoft.Json writes each non-null one under its DataMember
 * key when the parent object is serialized. The class has no ToJson of its own; it is rendered as
 * part of the parent's Addresses list.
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
    /// RalvoBexStudentEducationOrganizationAssociationAddress
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationAddress
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentEducationOrganizationAssociationAddress" /> class.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationAddress() { }

        /// <summary>
        /// Every parameter is optional, so a call can pass any subset, for example only city. A
        /// call with no arguments binds to the parameterless constructor, which leaves all six
        /// properties null.
        /// </summary>
        public RalvoBexStudentEducationOrganizationAssociationAddress(string addressTypeDescriptor = default, string stateAbbreviationDescriptor = default, string city = default, string postalCode = default, string streetNumberName = default, List<RalvoBexStudentEducationOrganizationAssociationAddressAddressPeriod> addressPeriods = default)
        {
            this.AddressTypeDescriptor = addressTypeDescriptor;
            this.StateAbbreviationDescriptor = stateAbbreviationDescriptor;
            this.City = city;
            this.PostalCode = postalCode;
            this.StreetNumberName = streetNumberName;
            this.AddressPeriods = addressPeriods;
        }

        [DataMember(Name = "addressTypeDescriptor", EmitDefaultValue = false)]
        public string AddressTypeDescriptor { get; set; }

        [DataMember(Name = "stateAbbreviationDescriptor", EmitDefaultValue = false)]
        public string StateAbbreviationDescriptor { get; set; }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// PostalCode is a string, so leading zeros, as in 02134, are kept.
        /// </summary>
        [DataMember(Name = "postalCode", EmitDefaultValue = false)]
        public string PostalCode { get; set; }

        [DataMember(Name = "streetNumberName", EmitDefaultValue = false)]
        public string StreetNumberName { get; set; }

        [DataMember(Name = "addressPeriods", EmitDefaultValue = false)]
        public List<RalvoBexStudentEducationOrganizationAssociationAddressAddressPeriod> AddressPeriods { get; set; }
    }
}
