/*
 * Wraps a single visa descriptor string for serialization. It is written under the key
 * visaDescriptor and omitted when null.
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
    /// RalvoBexStudentVisa
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentVisa
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentVisa" /> class.
        /// </summary>
        public RalvoBexStudentVisa() { }

        /// <summary>
        /// Stores the descriptor as given. A null argument leaves VisaDescriptor null, so it is
        /// absent from serialized output.
        /// </summary>
        public RalvoBexStudentVisa(string visaDescriptor = default)
        {
            this.VisaDescriptor = visaDescriptor;
        }

        [DataMember(Name = "visaDescriptor", EmitDefaultValue = false)]
        public string VisaDescriptor { get; set; }
    }
}
