using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// Link
    /// </summary>
    [DataContract]
    public partial class Link
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Link" /> class.
        /// </summary>
        public Link(string rel = default(string), string href = default(string))
        {
            this.Rel = rel;
            this.Href = href;
        }

        /// <summary>
        /// Gets or Sets Rel
        /// </summary>
        [DataMember(Name="rel", EmitDefaultValue=false)]
        public string Rel { get; set; }

        /// <summary>
        /// Gets or Sets Href
        /// </summary>
        [DataMember(Name="href", EmitDefaultValue=false)]
        public string Href { get; set; }
    }
}
