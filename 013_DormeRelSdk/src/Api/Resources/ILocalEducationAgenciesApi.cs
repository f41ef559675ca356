/*
 * Declares one list query for RalvoBexLocalEducationAgency items whose seven arguments are all
 * nullable and default to null.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null);
    }
}
