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
    public interface IGraduationPlansApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void DeleteGraduationPlanById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteGraduationPlanByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>List&lt;RalvoBexGraduationPlan&gt;</returns>
        List<RalvoBexGraduationPlan> DeletesGraduationPlans (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGraduationPlan&gt;</returns>
        ApiResponse<List<RalvoBexGraduationPlan>> DeletesGraduationPlansWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern.The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the minimum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with ChangeVersion to support version-based change data capture. This parameter sets the maximum ChangeVersion in a result set. Must be non-negative integer. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this parameter is not specified or set to any value other than &#x60;true&#x60;, the operation will not return a total count. (optional)</param>
        /// <returns>List&lt;RalvoBexGraduationPlan&gt;</returns>
        List<RalvoBexGraduationPlan> GetGraduationPlans (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null, int? graduationSchoolYear = null,
            string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null,
            double? totalRequiredCredits = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexGraduationPlan&gt;</returns>
        ApiResponse<List<RalvoBexGraduationPlan>> GetGraduationPlansWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, 
            bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null, int? graduationSchoolYear = null,
            string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null,
            double? totalRequiredCredits = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>RalvoBexGraduationPlan</returns>
        RalvoBexGraduationPlan GetGraduationPlansById (string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#x27;s identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">A previously returned ETag header value, used to skip returning an unchanged resource. (optional)</param>
        /// <returns>ApiResponse of RalvoBexGraduationPlan</returns>
        ApiResponse<RalvoBexGraduationPlan> GetGraduationPlansByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlan">The resource to be created or updated.</param>
        /// <returns></returns>
        void PostGraduationPlan (RalvoBexGraduationPlan graduationPlan);

        /// <summary>
        /// Creates or updates a resource based on its natural key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="graduationPlan">The resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostGraduationPlanWithHttpInfo (RalvoBexGraduationPlan graduationPlan);
        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="graduationPlan">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutGraduationPlan (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);

        /// <summary>
        /// Updates an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="graduationPlan">The resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutGraduationPlanWithHttpInfo (string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        #endregion
        /// <summary>
        /// Asynchronous form of DeleteGraduationPlanById. A given ifMatch ETag stops the delete if
        /// another consumer has modified the plan since. An id matching no plan ends in an error.
        /// </summary>
        System.Threading.Tasks.Task DeleteGraduationPlanByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Same delete as DeleteGraduationPlanByIdAsync, but it yields the full response details.
        /// The Object payload is empty because a delete returns no body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGraduationPlanByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deleted graduation plans within non-negative change-version bounds, for
        /// change-data capture. Paging works by offset and limit: offset 20 with limit 10 yields
        /// the 21st to 30th deletions.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGraduationPlan>> DeletesGraduationPlansAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same query as DeletesGraduationPlansAsync, with full response details around the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGraduationPlan>>> DeletesGraduationPlansAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Searches graduation plans by any supplied property values, including the individualPlan
        /// flag and the credit totals. A null filter leaves that property unconstrained.
        /// Total-Count is requested only when totalCount is true, and it cannot be read from the
        /// plain list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGraduationPlan>> GetGraduationPlansAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null);
        /// <summary>
        /// Same search as GetGraduationPlansAsync, returning response details. This is the form
        /// through which a requested Total-Count header can be read.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGraduationPlan>>> GetGraduationPlansAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string graduationPlanTypeDescriptor = null, int? educationOrganizationId = null, int? graduationSchoolYear = null, string totalRequiredCreditTypeDescriptor = null, string id = null, bool? individualPlan = null, double? totalRequiredCreditConversion = null, double? totalRequiredCredits = null);
        /// <summary>
        /// Fetches one graduation plan by resource id. A previously returned ETag in ifNoneMatch
        /// lets the service skip returning an unchanged plan.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexGraduationPlan> GetGraduationPlansByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Same fetch as GetGraduationPlansByIdAsync, with full response details around the plan.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGraduationPlan>> GetGraduationPlansByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates the graduation plan or updates the existing one, matched by natural key values
        /// rather than a resource id. Posting a plan whose key already exists updates it rather
        /// than duplicating it.
        /// </summary>
        System.Threading.Tasks.Task PostGraduationPlanAsync(RalvoBexGraduationPlan graduationPlan);
        /// <summary>
        /// Same create-or-update as PostGraduationPlanAsync, with full response details and an
        /// empty Object payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGraduationPlanAsyncWithHttpInfo(RalvoBexGraduationPlan graduationPlan);
        /// <summary>
        /// Replaces the graduation plan stored under id. ifMatch blocks overwriting a change made
        /// by another consumer after that ETag was read.
        /// </summary>
        System.Threading.Tasks.Task PutGraduationPlanAsync(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
        /// <summary>
        /// Same update as PutGraduationPlanAsync, with full response details and an empty Object
        /// payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGraduationPlanAsyncWithHttpInfo(string id, RalvoBexGraduationPlan graduationPlan, string ifMatch = null);
    }
}
