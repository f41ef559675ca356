/*
 * Models a class period by id, name and the school it belongs to, with the school given as a
 * RalvoBexSchoolReference, the same type RalvoBexCalendar uses. It is built empty or through the
 * optional-argument constructor, which copies each value as given.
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
    /// RalvoBexClassPeriod
    /// </summary>
    [DataContract]
    public partial class RalvoBexClassPeriod
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexClassPeriod" /> class.
        /// </summary>
        public RalvoBexClassPeriod() { }

        public RalvoBexClassPeriod(string id = default, string classPeriodName = default, RalvoBexSchoolReference schoolReference = default)
        {
            this.Id = id;
            this.ClassPeriodName = classPeriodName;
            this.SchoolReference = schoolReference;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "classPeriodName", EmitDefaultValue = false)]
        public string ClassPeriodName { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        /// <summary>
        /// Serializes with Json.NET and indentation. SchoolReference is nested as an object, and
        /// null members, including a null reference, are left out.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
