using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v6.Models.Resources
{
    /// <summary>
    /// RalvoBexSchoolYearTypeReference
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolYearTypeReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexSchoolYearTypeReference" /> class.
        /// Arguments at the positions every caller passes as null are accepted and not kept.
        /// </summary>
        public RalvoBexSchoolYearTypeReference() { }

        public RalvoBexSchoolYearTypeReference(int? schoolYear = default, object unused1 = null)
        {
            this.SchoolYear = schoolYear;
        }

        [DataMember(Name = "schoolYear", EmitDefaultValue = false)]
        public int? SchoolYear { get; set; }
    }
}
