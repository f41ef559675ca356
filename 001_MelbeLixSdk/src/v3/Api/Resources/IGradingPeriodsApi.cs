using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGradingPeriodsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void DeleteGradingPeriodById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteGradingPeriodByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>List&lt;RalvoBexGradingPeriod&gt;</returns>
        List<RalvoBexGradingPeriod> DeletesGradingPeriods (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGradingPeriod&gt;</returns>
        ApiResponse<List<RalvoBexGradingPeriod>> DeletesGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this parameter is not specified or set to any value other than &#x60;true&#x60;, the operation will not return a total count. (optional)</param>
        /// <returns>List&lt;RalvoBexGradingPeriod&gt;</returns>
        List<RalvoBexGradingPeriod> GetGradingPeriods (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null,
            DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexGradingPeriod&gt;</returns>
        ApiResponse<List<RalvoBexGradingPeriod>> GetGradingPeriodsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null,
            DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>RalvoBexGradingPeriod</returns>
        RalvoBexGradingPeriod GetGradingPeriodsById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexGradingPeriod</returns>
        ApiResponse<RalvoBexGradingPeriod> GetGradingPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gradingPeriod">The resource to be created or updated.</param>
        /// <returns></returns>
        void PostGradingPeriod (RalvoBexGradingPeriod gradingPeriod);

        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="gradingPeriod">The resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostGradingPeriodWithHttpInfo (RalvoBexGradingPeriod gradingPeriod);
        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="gradingPeriod">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutGradingPeriod (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="gradingPeriod">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutGradingPeriodWithHttpInfo (string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        #endregion
        /// <summary>
        /// Asynchronous form of DeleteGradingPeriodById. A given ifMatch ETag stops the delete if
        /// another consumer has changed the grading period since. An unknown id ends in an error.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradingPeriodByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Same delete as DeleteGradingPeriodByIdAsync, but it yields the full response details.
        /// The Object payload is empty because a delete returns no body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted grading periods between non-negative change versions, for change-data
        /// capture. Offset skips items and limit caps them: offset 0 with limit 100 yields the
        /// first hundred deletions.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriod>> DeletesGradingPeriodsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same query as DeletesGradingPeriodsAsync, with full response details around the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriod>>> DeletesGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches grading periods by any supplied property values, and a null filter leaves that
        /// property unconstrained. totalCount only takes effect when true. The plain list has no
        /// headers, so use the WithHttpInfo form to read Total-Count.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriod>> GetGradingPeriodsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null);
        /// <summary>
        /// Same search as GetGradingPeriodsAsync, returning response details. Use this form when
        /// totalCount is true, because the Total-Count header travels with the response rather than
        /// in the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriod>>> GetGradingPeriodsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string gradingPeriodDescriptor = null, int? periodSequence = null, int? schoolId = null, int? schoolYear = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null);
        /// <summary>
        /// Fetches one grading period by resource id. A previously returned ETag in ifNoneMatch
        /// lets the service skip resending an unchanged resource.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexGradingPeriod> GetGradingPeriodsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch as GetGradingPeriodsByIdAsync, with full response details around the grading
        /// period.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriod>> GetGradingPeriodsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates the grading period or updates the existing one, matched by natural key values
        /// rather than a resource id. Repeating the same key updates the record instead of adding
        /// another.
        /// </summary>
        System.Threading.Tasks.Task PostGradingPeriodAsync(RalvoBexGradingPeriod gradingPeriod);
        /// <summary>
        /// Same create-or-update as PostGradingPeriodAsync, with full response details and an empty
        /// Object payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodAsyncWithHttpInfo(RalvoBexGradingPeriod gradingPeriod);
        /// <summary>
        /// Replaces the grading period stored under id. ifMatch keeps a change by another consumer,
        /// made since that ETag was read, from being overwritten.
        /// </summary>
        System.Threading.Tasks.Task PutGradingPeriodAsync(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
        /// <summary>
        /// Same update as PutGradingPeriodAsync, with full response details and an empty Object
        /// payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodAsyncWithHttpInfo(string id, RalvoBexGradingPeriod gradingPeriod, string ifMatch = null);
    }
}
