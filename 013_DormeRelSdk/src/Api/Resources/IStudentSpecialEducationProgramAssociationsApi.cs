/*
 * Declares delete-by-id, filtered listing and create operations for student special education
 * program associations, on top of IApiAccessor. The list query returns typed records; delete and
 * create are typed ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// totalCount is the last parameter here, not the third as in most sibling queries.
        /// Positional code copied from another interface would put a bool in the wrong slot.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string stateId = null, bool? totalCount = null);
        ApiResponse<Object> PostStudentSpecialEducationProgramAssociationWithHttpInfo (RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
    }
}
