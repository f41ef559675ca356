using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexEducationOrganizationReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexEducationOrganizationReference" /> class.
        /// </summary>
        public RalvoBexEducationOrganizationReference(long? educationOrganizationId = default(long?), Link link = default(Link))
        {
            this.EducationOrganizationId = educationOrganizationId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets EducationOrganizationId
        /// </summary>
        [DataMember(Name="educationOrganizationId", EmitDefaultValue=false)]
        public long? EducationOrganizationId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
