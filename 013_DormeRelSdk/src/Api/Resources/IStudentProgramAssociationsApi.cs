/*
 * Declares delete-by-id, filtered listing and create operations for student program associations,
 * on top of IApiAccessor. The list query returns RalvoBexStudentProgramAssociation records; delete
 * and create are typed ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Object-typed parameters named unusedN sit between the typed filters, so the index of a
        /// later argument such as leaId or studentUniqueId shifts past them. A call by position
        /// must count every one, while named arguments avoid that.
        /// </summary>
        ApiResponse<List<RalvoBexStudentProgramAssociation>> GetStudentProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, long? educationOrganizationId = null, object unused9 = null, string programName = null, object unused11 = null, string stateId = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, long? leaId = null, string programType = null, string studentUniqueId = null);
        ApiResponse<Object> PostStudentProgramAssociationWithHttpInfo (RalvoBexStudentProgramAssociation studentProgramAssociation);
    }
}
