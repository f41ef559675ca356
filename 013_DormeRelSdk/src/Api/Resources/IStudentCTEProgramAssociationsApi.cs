/*
 * Declares delete-by-id, filtered listing and create operations for student CTE program
 * associations, on top of IApiAccessor. The list query returns
 * RalvoBexStudentCTEProgramAssociation records, and the other two return ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteStudentCTEProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This signature carries both offset/limit and pageToken/pageSize, plus minChangeVersion
        /// and maxChangeVersion bounds. Every one of its 16 parameters defaults to null, so a
        /// caller sets only the ones it uses.
        /// </summary>
        ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
    }
}
