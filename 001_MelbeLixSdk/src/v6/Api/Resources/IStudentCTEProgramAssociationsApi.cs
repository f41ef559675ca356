/*
 * Declares the student CTE program association operations on top of IApiAccessor: a paged,
 * filtered list read whose filters all default to null, and a create call taking one association
 * model, both returning the ApiResponse wrapper with status code and headers.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo(RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
    }
}
