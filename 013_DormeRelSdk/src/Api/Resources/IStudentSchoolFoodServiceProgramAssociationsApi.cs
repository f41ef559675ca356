/*
 * Declares delete-by-id, filtered listing and create operations for student school food service
 * program associations, on top of IApiAccessor. Only the list query returns typed records.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike several sibling queries, stateId comes before educationOrganizationId here, and
        /// both are optional.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, string programName = null, string programTypeDescriptor = null, string stateId = null, long? educationOrganizationId = null);
        ApiResponse<Object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo (RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
    }
}
