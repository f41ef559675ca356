/*
 * Declares one list query that returns RalvoBexCommunityProvider items.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ICommunityProvidersApi : IApiAccessor
    {
        /// <summary>
        /// Every argument is optional and defaults to null. A caller setting one later argument can
        /// name it, for example totalCount: true, instead of passing null for each earlier slot.
        /// </summary>
        ApiResponse<List<RalvoBexCommunityProvider>> GetCommunityProvidersWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, object unused8 = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null);
    }
}
