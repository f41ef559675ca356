/*
 * Declares one list query that returns RalvoBexSchool items.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// Takes requestTotalCount as a string, where every other list query here takes bool?
        /// totalCount. All thirteen arguments default to null, and the descriptor arguments are
        /// strings.
        /// </summary>
        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo (int? offset = null, int? limit = null, string requestTotalCount = null, long? schoolId = null, long? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null);
    }
}
