/*
 * Declares one list query for RalvoBexProgram items whose five arguments, including
 * programTypeDescriptor and educationOrganizationId, all default to null.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IProgramsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo (int? offset = null, int? limit = null, string programTypeDescriptor = null, long? educationOrganizationId = null, bool? totalCount = null);
    }
}
