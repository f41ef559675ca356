using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentReference" /> class.
        /// Arguments at the unused positions are accepted as the callers pass them and not kept.
        /// </summary>
        public RalvoBexStudentReference() { }

        public RalvoBexStudentReference(string studentUniqueId = default, object unused1 = null)
        {
            this.StudentUniqueId = studentUniqueId;
        }

        [DataMember(Name = "studentUniqueId", EmitDefaultValue = false)]
        public string StudentUniqueId { get; set; }
    }
}
