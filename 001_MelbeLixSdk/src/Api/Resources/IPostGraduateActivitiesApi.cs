/*
 * Declares delete, list and post methods over SelsaFen records, with the list filterable by
 * agency, school year, student and descriptor values.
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
    public interface IPostGraduateActivitiesApi : IApiAccessor
    {
        ApiResponse<Object> DeletePostGraduateActivityByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;SelsaFen&gt;; all fourteen parameters are optional and default to null.
        /// </summary>
        ApiResponse<List<SelsaFen>> GetPostGraduateActivitiesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, int? schoolYear = null, string studentUniqueId = null, string postGraduateActivityDescriptor = null, string postGraduateActivityDeterminationDescriptor = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The post takes the same SelsaFen type that the list returns.
        /// </summary>
        ApiResponse<Object> PostPostGraduateActivityWithHttpInfo(SelsaFen postGraduateActivity);
    }
}
