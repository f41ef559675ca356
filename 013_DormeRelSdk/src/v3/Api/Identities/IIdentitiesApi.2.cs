/*
 * Declares five identity operations: create, find by a list of unique ids, get one by id, fetch a
 * result by id, and search by a list of criteria. Each comes in the same four forms, synchronous
 * or Task-returning and bare or wrapped in ApiResponse, for 20 members. Unlike the enrollment
 * interfaces, no parameter has a default, so every argument must be passed.
 */
namespace DormeRel.Sdk.v3.Api.Identities
{
    using global::System;
    using global::System.Collections.Generic;
    using global::RestSharp;
    using global::DormeRel.Sdk.Client;
    using global::DormeRel.Sdk.v3.Models.Identities;

    public interface IIdentitiesApi : IApiAccessor
    {
        /// <summary>
        /// Create takes a single request object and returns a plain string rather than a model
        /// type.
        /// </summary>
        string IdentitiesCreate(IdentityCreateRequest request);

        ApiResponse<string> IdentitiesCreateWithHttpInfo(IdentityCreateRequest request);

        /// <summary>
        /// Find takes raw unique-id strings, while IdentitiesSearch takes IdentitySearchRequest
        /// objects. Both return IdentitySearchResponse.
        /// </summary>
        IdentitySearchResponse IdentitiesFind(List<string> uniqueIds);

        ApiResponse<IdentitySearchResponse> IdentitiesFindWithHttpInfo(List<string> uniqueIds);

        /// <summary>
        /// The only lookup here that returns IdentityResponse instead of IdentitySearchResponse.
        /// </summary>
        IdentityResponse IdentitiesGetById(string id);

        ApiResponse<IdentityResponse> IdentitiesGetByIdWithHttpInfo(string id);

        /// <summary>
        /// Takes a single id yet returns the same IdentitySearchResponse type as Find and Search.
        /// </summary>
        IdentitySearchResponse IdentitiesResult(string id);

        ApiResponse<IdentitySearchResponse> IdentitiesResultWithHttpInfo(string id);

        IdentitySearchResponse IdentitiesSearch(List<IdentitySearchRequest> criteria);

        ApiResponse<IdentitySearchResponse> IdentitiesSearchWithHttpInfo(List<IdentitySearchRequest> criteria);

        /// <summary>
        /// The async forms keep the sync signatures unchanged and only wrap the return type in
        /// Task.
        /// </summary>
        System.Threading.Tasks.Task<string> IdentitiesCreateAsync(IdentityCreateRequest request);

        System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo(IdentityCreateRequest request);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesFindAsync(List<string> uniqueIds);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesFindAsyncWithHttpInfo(List<string> uniqueIds);

        System.Threading.Tasks.Task<IdentityResponse> IdentitiesGetByIdAsync(string id);

        System.Threading.Tasks.Task<ApiResponse<IdentityResponse>> IdentitiesGetByIdAsyncWithHttpInfo(string id);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesResultAsync(string id);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesResultAsyncWithHttpInfo(string id);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesSearchAsync(List<IdentitySearchRequest> criteria);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesSearchAsyncWithHttpInfo(List<IdentitySearchRequest> criteria);
    }
}
