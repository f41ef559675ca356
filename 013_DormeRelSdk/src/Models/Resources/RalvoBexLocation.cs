/*
 * Describes a classroom location by its identification code and the school it is in, and can
 * render itself as indented JSON.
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
    /// RalvoBexLocation
    /// </summary>
    [DataContract]
    public partial class RalvoBexLocation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexLocation" /> class.
        /// </summary>
        public RalvoBexLocation() { }

        /// <summary>
        /// Stores all three arguments as given. The school is held as a RalvoBexSchoolReference,
        /// not a full school, so only a school id and link travel with the location.
        /// </summary>
        public RalvoBexLocation(string id = default, string classroomIdentificationCode = default, RalvoBexSchoolReference schoolReference = default)
        {
            this.Id = id;
            this.ClassroomIdentificationCode = classroomIdentificationCode;
            this.SchoolReference = schoolReference;
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "classroomIdentificationCode", EmitDefaultValue = false)]
        public string ClassroomIdentificationCode { get; set; }

        [DataMember(Name = "schoolReference", EmitDefaultValue = false)]
        public RalvoBexSchoolReference SchoolReference { get; set; }

        /// <summary>
        /// Serializes only the DataMember properties and omits any that are null. For example, a
        /// location with only a classroom code yields a single key.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
