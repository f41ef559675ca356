/*
 * Declares the parent operations that ParentsApi implements: a filtered list query and a single
 * POST.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface IParentsApi : IApiAccessor
    {
        /// <summary>
        /// All twelve parameters are optional. Here the total-count flag is the string
        /// requestTotalCount, not a bool? totalCount.
        /// </summary>
        ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo (int? offset = null, int? limit = null, string requestTotalCount = null, string parentUniqueId = null, string loginId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null);
        ApiResponse<Object> PostParentWithHttpInfo (RalvoBexParent parent);
    }
}
