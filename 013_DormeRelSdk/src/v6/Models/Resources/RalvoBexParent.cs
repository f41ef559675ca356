/*
 * Holds one parent record: unique id, first name, last surname, and lists of e-mail, address and
 * telephone entries. The constructor fills only the four scalar fields, and the lists are attached
 * through setters. ToJson writes the filled DataMember properties as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexParent
    /// </summary>
    [DataContract]
    public partial class RalvoBexParent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexParent" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexParent() { }

        /// <summary>
        /// Of twenty parameters only id, parentUniqueId, firstName and lastSurname are stored, at
        /// positions 0, 1, 5 and 10, so positional callers must pad the gaps; named arguments are
        /// the practical way to call it.
        /// </summary>
        public RalvoBexParent(string id = default, string parentUniqueId = default, object unused2 = null, object unused3 = null, object unused4 = null, string firstName = default, object unused6 = null, object unused7 = null, object unused8 = null, object unused9 = null, string lastSurname = default, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null)
        {
            this.Id = id;
            this.ParentUniqueId = parentUniqueId;
            this.FirstName = firstName;
            this.LastSurname = lastSurname;
        }

        [DataMember(Name = "parentUniqueId", EmitDefaultValue = false)]
        public string ParentUniqueId { get; set; }

        /// <summary>
        /// The three lists are assigned by reference and start null. Once set, they are written as
        /// JSON arrays of nested objects.
        /// </summary>
        [DataMember(Name = "electronicMails", EmitDefaultValue = false)]
        public List<RalvoBexParentElectronicMail> ElectronicMails { get; set; }

        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<RalvoBexParentAddress> Addresses { get; set; }

        [DataMember(Name = "telephones", EmitDefaultValue = false)]
        public List<RalvoBexParentTelephone> Telephones { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        /// <summary>
        /// An empty list still appears as an empty array, since only null members are omitted.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
