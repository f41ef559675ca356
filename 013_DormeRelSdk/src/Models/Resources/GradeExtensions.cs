using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// GradeExtensions
    /// </summary>
    [DataContract]
    public partial class GradeExtensions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GradeExtensions" /> class.
        /// </summary>
        public GradeExtensions() { }

        public GradeExtensions(WiGradeExtension wi = default)
        {
            this.Wi = wi;
        }

        [DataMember(Name = "wi", EmitDefaultValue = false)]
        public WiGradeExtension Wi { get; set; }
    }
}
