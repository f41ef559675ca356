/*
 * Declares operations on identity records: create one, find by a list of unique ids, get one by
 * id, fetch a result by id, and search by a list of criteria. Each operation has a plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo form. No parameter is optional, so every call must
 * supply its single argument.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Identities
{
    /// <summary>
    /// None of these members declares a default, so, unlike the enrollment interfaces, there is no
    /// implicit null for callers to rely on.
    /// </summary>
    public interface IIdentitiesApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Creation returns a plain string, not a model object, and the WithHttpInfo form wraps
        /// that string in ApiResponse&lt;string&gt;.
        /// </summary>
        string IdentitiesCreate(DormeRel.Sdk.v3.Models.Identities.IdentityCreateRequest request);

        DormeRel.Sdk.Client.ApiResponse<string> IdentitiesCreateWithHttpInfo(DormeRel.Sdk.v3.Models.Identities.IdentityCreateRequest request);
        /// <summary>
        /// Takes a list of unique id strings and returns the same IdentitySearchResponse type that
        /// IdentitiesSearch and IdentitiesResult return.
        /// </summary>
        DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse IdentitiesFind(List<string> uniqueIds);

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesFindWithHttpInfo(List<string> uniqueIds);
        /// <summary>
        /// This is the only operation that returns IdentityResponse. The others that read
        /// identities return IdentitySearchResponse.
        /// </summary>
        DormeRel.Sdk.v3.Models.Identities.IdentityResponse IdentitiesGetById(string id);

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentityResponse> IdentitiesGetByIdWithHttpInfo(string id);
        /// <summary>
        /// Takes a single id string but returns IdentitySearchResponse, not IdentityResponse.
        /// </summary>
        DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse IdentitiesResult(string id);

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesResultWithHttpInfo(string id);
        /// <summary>
        /// Criteria are passed as a list of IdentitySearchRequest objects, and the call returns one
        /// IdentitySearchResponse for the whole list.
        /// </summary>
        DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse IdentitiesSearch(List<DormeRel.Sdk.v3.Models.Identities.IdentitySearchRequest> criteria);

        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesSearchWithHttpInfo(List<DormeRel.Sdk.v3.Models.Identities.IdentitySearchRequest> criteria);

        /// <summary>
        /// The asynchronous half mirrors the five synchronous operations in the same order, each
        /// returning a Task of the synchronous result type.
        /// </summary>
        System.Threading.Tasks.Task<string> IdentitiesCreateAsync(DormeRel.Sdk.v3.Models.Identities.IdentityCreateRequest request);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Identities.IdentityCreateRequest request);

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesFindAsync(List<string> uniqueIds);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse>> IdentitiesFindAsyncWithHttpInfo(List<string> uniqueIds);

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Identities.IdentityResponse> IdentitiesGetByIdAsync(string id);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentityResponse>> IdentitiesGetByIdAsyncWithHttpInfo(string id);

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesResultAsync(string id);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse>> IdentitiesResultAsyncWithHttpInfo(string id);

        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse> IdentitiesSearchAsync(List<DormeRel.Sdk.v3.Models.Identities.IdentitySearchRequest> criteria);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Identities.IdentitySearchResponse>> IdentitiesSearchAsyncWithHttpInfo(List<DormeRel.Sdk.v3.Models.Identities.IdentitySearchRequest> criteria);
    }
}
