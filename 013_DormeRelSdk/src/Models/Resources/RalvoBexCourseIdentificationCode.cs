/*
 * Data contract for one course identification code and the descriptor naming its coding system,
 * used as the element type of RalvoBexCourse.IdentificationCodes; null members are omitted.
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
    /// RalvoBexCourseIdentificationCode
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseIdentificationCode
    {
        [DataMember(Name = "identificationCode", EmitDefaultValue = false)]
        public string IdentificationCode { get; set; }

        /// <summary>
        /// Set independently of IdentificationCode, so either member may be null on its own.
        /// </summary>
        [DataMember(Name = "courseIdentificationSystemDescriptor", EmitDefaultValue = false)]
        public string CourseIdentificationSystemDescriptor { get; set; }
    }
}
