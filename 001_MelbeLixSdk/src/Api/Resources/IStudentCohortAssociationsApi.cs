/*
 * Declares the WithHttpInfo calls for student cohort associations. There is a delete by id that
 * takes an optional If-Match value, a filtered list read and a post of one association. All three
 * return ApiResponse wrappers.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentCohortAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentCohortAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Here id is an optional filter that defaults to null, while the delete above needs it as
        /// its target.
        /// </summary>
        ApiResponse<List<RalvoBexStudentCohortAssociation>> GetStudentCohortAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string cohortIdentifier = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Object> PostStudentCohortAssociationWithHttpInfo(RalvoBexStudentCohortAssociation studentCohortAssociation);
    }
}
