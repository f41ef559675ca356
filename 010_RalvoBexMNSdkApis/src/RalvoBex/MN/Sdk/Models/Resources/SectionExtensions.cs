using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class SectionExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SectionExtensions" /> class.
        /// </summary>
        public SectionExtensions() { }

        public SectionExtensions(MnSectionExtension mN = default)
        {
            this.MN = mN;
        }

        [DataMember(Name = "MN", EmitDefaultValue = false)]
        public MnSectionExtension MN { get; set; }
    }
}
