/*
 * Models a parent with an id, a localized person id, first and last names and an extension block,
 * all set by the constructor. HighestCompletedLevelOfEducationDescriptor can be set only through
 * its property. ToJson writes the data members as indented JSON, skipping any that are null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexParent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexParent" /> class.
        /// </summary>
        public RalvoBexParent() { }

        /// <summary>
        /// All five parameters are kept, in the order id, localized person id, first name, last
        /// surname, extensions. The four string arguments share a type, so positional calls can
        /// swap them without any compile error.
        /// </summary>
        public RalvoBexParent(string id = default, string localizedPersonId = default, string firstName = default, string lastSurname = default, ParentExtensions ext = default)
        {
            this.Id = id;
            this.LocalizedPersonId = localizedPersonId;
            this.FirstName = firstName;
            this.LastSurname = lastSurname;
            this.Ext = ext;
        }

        [DataMember(Name = "highestCompletedLevelOfEducationDescriptor", EmitDefaultValue = false)]
        public string HighestCompletedLevelOfEducationDescriptor { get; set; }

        /// <summary>
        /// Written to JSON under "_ext".
        /// </summary>
        [DataMember(Name = "_ext", EmitDefaultValue = false)]
        public ParentExtensions Ext { get; set; }

        [DataMember(Name = "lastSurname", EmitDefaultValue = false)]
        public string LastSurname { get; set; }

        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "localizedPersonId", EmitDefaultValue = false)]
        public string LocalizedPersonId { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
