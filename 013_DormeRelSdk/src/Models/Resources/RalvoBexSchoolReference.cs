using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexSchoolReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSchoolReference" /> class.
        /// </summary>
        public RalvoBexSchoolReference(long? schoolId = default(long?), Link link = default(Link))
        {
            this.SchoolId = schoolId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets SchoolId
        /// </summary>
        [DataMember(Name="schoolId", EmitDefaultValue=false)]
        public long? SchoolId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }
}
