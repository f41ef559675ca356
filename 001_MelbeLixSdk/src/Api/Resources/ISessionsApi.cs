/*
 * Declares a list and a post method for RalvoBexSession records; this contract has no delete
 * method.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISessionsApi : IApiAccessor
    {
        /// <summary>
        /// beginDate and endDate are DateTime? filters, alongside school, year, term and
        /// instructional-day count, all null by default.
        /// </summary>
        ApiResponse<List<RalvoBexSession>> GetSessionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, DateTime? endDate = null, long? schoolId = null, int? schoolYear = null, string termDescriptor = null, int? totalInstructionalDays = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Object> PostSessionWithHttpInfo(RalvoBexSession session);
    }
}
