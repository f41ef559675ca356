/*
 * Declares delete-by-id, filtered listing and create operations for student Section 504 program
 * associations, on top of IApiAccessor. The list query mixes paging, change-version bounds and a
 * few typed filters with many object-typed parameters named unusedN.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSection504ProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSection504ProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The typed filters educationOrganizationId, programName and stateId sit between
        /// object-typed slots. A positional call must fill every slot before them, so naming the
        /// arguments is the reliable way to set them.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSection504ProgramAssociation>> GetStudentSection504ProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, long? educationOrganizationId = null, object unused9 = null, string programName = null, object unused11 = null, string stateId = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null);
        ApiResponse<Object> PostStudentSection504ProgramAssociationWithHttpInfo (RalvoBexStudentSection504ProgramAssociation studentSection504ProgramAssociation);
    }
}
