using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentReference" /> class.
        /// </summary>
        public RalvoBexStudentReference(string studentUniqueId = default(string), Link link = default(Link))
        {
            this.StudentUniqueId = studentUniqueId;
            this.Link = link;
        }

        /// <summary>
        /// Gets or Sets StudentUniqueId
        /// </summary>
        [DataMember(Name="studentUniqueId", EmitDefaultValue=false)]
        public string StudentUniqueId { get; set; }

        /// <summary>
        /// Gets or Sets Link
        /// </summary>
        [DataMember(Name="link", EmitDefaultValue=false)]
        public Link Link { get; set; }
    }
}
