/*
 * Declares the parent operations on top of IApiAccessor: a filtered list read and a create call,
 * each returning the full ApiResponse with status code and headers rather than bare data. Every
 * list filter is optional and defaults to null, and ParentsApi implements both members.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string lastSurname = null, int? loginId = null, string middleName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<Object> PostParentWithHttpInfo(RalvoBexParent parent);
    }
}
