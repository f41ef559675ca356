using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class GradeExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GradeExtensions" /> class.
        /// </summary>
        public GradeExtensions() { }

        public GradeExtensions(MnGradeExtension mN = default)
        {
            this.MN = mN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnGradeExtension MN { get; set; }
    }
}
