/*
 * Declares one client operation that lists continuation-of-services reason descriptors, taking
 * optional paging, ordering, total-count and field parameters, all defaulting to null, and
 * returning the list wrapped with HTTP details.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    public interface IContinuationOfServicesReasonDescriptorsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string orderBy = null, bool? totalCount = null, string id = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string codeValue = null, string description = null, string namespace_ = null, string shortDescription = null);
    }
}
