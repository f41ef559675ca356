/*
 * Models the link between a staff member and an education organization as a contact, holding an
 * id, a title, references to both sides and an e-mail address. The constructor copies the
 * arguments it keeps into properties, and ToJson turns the instance into indented JSON using the
 * DataMember names.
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
    /// RalvoBexStaffEducationOrganizationContactAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffEducationOrganizationContactAssociation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStaffEducationOrganizationContactAssociation" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexStaffEducationOrganizationContactAssociation() { }

        /// <summary>
        /// Every parameter is optional, so a named call such as electronicMailAddress: x can skip
        /// the placeholder slots; a positional call must put the e-mail string seventh.
        /// </summary>
        public RalvoBexStaffEducationOrganizationContactAssociation(string id = default, string contactTitle = default, RalvoBexEducationOrganizationReference educationOrganizationReference = default, RalvoBexStaffReference staffReference = default, object unused4 = null, object unused5 = null, string electronicMailAddress = default, object unused7 = null, object unused8 = null, object unused9 = null)
        {
            this.Id = id;
            this.ContactTitle = contactTitle;
            this.EducationOrganizationReference = educationOrganizationReference;
            this.StaffReference = staffReference;
            this.ElectronicMailAddress = electronicMailAddress;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "contactTitle", EmitDefaultValue = false)]
        public string ContactTitle { get; set; }

        [DataMember(Name = "educationOrganizationReference", EmitDefaultValue = false)]
        public RalvoBexEducationOrganizationReference EducationOrganizationReference { get; set; }

        [DataMember(Name = "staffReference", EmitDefaultValue = false)]
        public RalvoBexStaffReference StaffReference { get; set; }

        [DataMember(Name = "electronicMailAddress", EmitDefaultValue = false)]
        public string ElectronicMailAddress { get; set; }

        public virtual string ToJson()
        {
            // Json.NET reads the DataContract attributes, so an instance with only Id set produces
            // just an "id" entry; null members drop out because EmitDefaultValue is false.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
