/*
 * Wraps one service descriptor string so it can sit as an element of the food service
 * association's services list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Resources
{
    [DataContract]
    public class RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService" /> class.
        /// </summary>
        public RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService() { }

        public RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService(string schoolFoodServiceProgramServiceDescriptor = default)
        {
            // A null descriptor is skipped on output, so such an element serializes as an empty
            // JSON object.
            this.SchoolFoodServiceProgramServiceDescriptor = schoolFoodServiceProgramServiceDescriptor;
        }

        [DataMember(Name = "schoolFoodServiceProgramServiceDescriptor", EmitDefaultValue = false)]
        public string SchoolFoodServiceProgramServiceDescriptor { get; set; }
    }
}
