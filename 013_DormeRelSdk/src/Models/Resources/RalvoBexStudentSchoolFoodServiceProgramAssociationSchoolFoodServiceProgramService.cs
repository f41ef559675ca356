/*
 * Holds one food-service entry for the parent association's service list: a descriptor, an
 * optional primary flag and a service begin date, written as a nested JSON object. It has no
 * ToJson and is serialized through the object that contains it.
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
    /// RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService" /> class.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService() { }

        /// <summary>
        /// All three parameters are optional. Passing primaryIndicator: false keeps false, which is
        /// serialized, whereas leaving it out stores null and drops the key.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService(string schoolFoodServiceProgramServiceDescriptor = default, bool? primaryIndicator = default, DateTime? serviceBeginDate = default)
        {
            this.SchoolFoodServiceProgramServiceDescriptor = schoolFoodServiceProgramServiceDescriptor;
            this.PrimaryIndicator = primaryIndicator;
            this.ServiceBeginDate = serviceBeginDate;
        }

        [DataMember(Name = "schoolFoodServiceProgramServiceDescriptor", EmitDefaultValue = false)]
        public string SchoolFoodServiceProgramServiceDescriptor { get; set; }

        [DataMember(Name = "primaryIndicator", EmitDefaultValue = false)]
        public bool? PrimaryIndicator { get; set; }

        /// <summary>
        /// Uses SwaggerDateConverter like the parent's dates, so dates at both levels are written
        /// by the same converter.
        /// </summary>
        [DataMember(Name = "serviceBeginDate", EmitDefaultValue = false)]
        [JsonConverter(typeof(SwaggerDateConverter))]
        public DateTime? ServiceBeginDate { get; set; }
    }
}
