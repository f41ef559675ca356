/*
 * Data contract for a contact with an id, a unique id, names, and lists of addresses, telephones
 * and e-mails. It is filled through the positional constructor or the property setters. ToJson
 * turns it into indented JSON that holds only the DataMember properties and leaves out any that
 * are null.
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
    /// RalvoBexContact
    /// </summary>
    [DataContract]
    public partial class RalvoBexContact
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexContact" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexContact() { }

        /// <summary>
        /// Only the arguments at positions 0, 1, 5 and 11 are stored. The three lists have no
        /// constructor argument, so they stay null, and stay out of ToJson output, until they are
        /// set directly.
        /// </summary>
        public RalvoBexContact(string id = default, string contactUniqueId = default, object unused2 = null, object unused3 = null, object unused4 = null, string firstName = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, string lastSurname = default, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, object unused23 = null)
        {
            this.Id = id;
            this.ContactUniqueId = contactUniqueId;
            this.FirstName = firstName;
            this.LastSurname = lastSurname;
        }

        [DataMember(Name = "contactUniqueId", EmitDefaultValue = false)]
        public string ContactUniqueId { get; set; }

        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<RalvoBexContactAddress> Addresses { get; set; }

        [DataMember(Name = "telephones", EmitDefaultValue = false)]
        public List<RalvoBexContactTelephone> Telephones { get; set; }

        [DataMember(Name = "electronicMails", EmitDefaultValue = false)]
        public List<RalvoBexContactElectronicMail> ElectronicMails { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        public virtual string ToJson()
        {
            // Because the class is a DataContract, Json.NET takes its key names from DataMember.
            // For example, a contact with only FirstName set to "Ana" yields {"firstName": "Ana"}
            // spread over indented lines.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
