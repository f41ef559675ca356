/*
 * Declares delete-by-id, filtered listing and create operations for student homeless program
 * associations, on top of IApiAccessor. The list query yields
 * RalvoBexStudentHomelessProgramAssociation records; delete and create are typed
 * ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentHomelessProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentHomelessProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The two organization filters, educationOrganizationId and
        /// programEducationOrganizationId, are both long?, so name them when passing arguments.
        /// </summary>
        ApiResponse<List<RalvoBexStudentHomelessProgramAssociation>> GetStudentHomelessProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        ApiResponse<Object> PostStudentHomelessProgramAssociationWithHttpInfo (RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation);
    }
}
