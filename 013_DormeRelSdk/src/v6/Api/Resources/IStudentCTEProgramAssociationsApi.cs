/*
 * Declares a list query and a POST for student CTE program associations.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IStudentCTEProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// All fifteen parameters default to null. They include a minChangeVersion/maxChangeVersion
        /// range, a DateTime beginDate and a snapshotIdentifier, so callers usually pass them by
        /// name.
        /// </summary>
        ApiResponse<List<RalvoBexStudentCTEProgramAssociation>> GetStudentCTEProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string technicalSkillsAssessmentDescriptor = null, bool? nonTraditionalGenderStatus = null, bool? privateCTEProgram = null, string snapshotIdentifier = null);
        ApiResponse<Object> PostStudentCTEProgramAssociationWithHttpInfo (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation);
    }
}
