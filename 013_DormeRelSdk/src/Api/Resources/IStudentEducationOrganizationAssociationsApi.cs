/*
 * Declares delete-by-id, filtered listing and create operations for student education organization
 * associations, on top of IApiAccessor. Only the list query returns a typed body.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentEducationOrganizationAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// educationOrganizationId is a long? while id and studentUniqueId are strings; all six
        /// parameters default to null.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssociation>> GetStudentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null);
        ApiResponse<Object> PostStudentEducationOrganizationAssociationWithHttpInfo (RalvoBexStudentEducationOrganizationAssociation studentEducationOrganizationAssociation);
    }
}
