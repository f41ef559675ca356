using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICoursesApi : IApiAccessor
    {
        ApiResponse<List<RalvoBexCourse>> GetCoursesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, string courseTitle = null, long? educationOrganizationId = null, string id = null, bool? useSnapshot = null);
    }
}
