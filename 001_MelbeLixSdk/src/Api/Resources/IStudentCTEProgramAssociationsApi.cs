/*
 * Declares the WithHttpInfo calls for student CTE program associations. There is a delete by id
 * with an optional If-Match value, a filtered list read and a post of one association. Each call
 * returns an ApiResponse wrapper.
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
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentCTEProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter is nullable and defaults to null. The list can be narrowed by program name,
        /// program type descriptor, student or education organization.
        /// </summary>
        ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, long? educationOrganizationId = null, bool? useSnapshot = null);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
    }
}
