/*
 * Declares delete-by-id, filtered listing and create operations for student language instruction
 * program associations, on top of IApiAccessor. Only the list query returns typed records; the
 * other two are typed ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This list has the same parameter order as the homeless-program query: paging,
        /// totalCount, two long? organization ids, then the program and student strings.
        /// </summary>
        ApiResponse<List<RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null);
        ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo (RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
    }
}
