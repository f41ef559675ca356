/*
 * Declares the client contract for identity records: creating one, fetching one by id, and three
 * lookups that each return IdentitySearchResponse. Every operation has a blocking and a
 * Task-returning form, and each form has a plain variant and a WithHttpInfo variant that wraps the
 * result in ApiResponse. Unlike the other API interfaces in this document, no parameter here is
 * optional.
 */
using System.Collections.Generic;
using System.Dynamic;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Identities;

namespace DormeRel.Sdk.Api.Identities
{
    public interface IIdentitiesApi : IApiAccessor
    {
        /// <summary>
        /// Returns a plain string rather than a model type, and the WithHttpInfo variant wraps that
        /// string in ApiResponse&lt;string&gt;.
        /// </summary>
        string IdentitiesCreate (IdentityCreateRequest request);

        ApiResponse<string> IdentitiesCreateWithHttpInfo (IdentityCreateRequest request);

        /// <summary>
        /// IdentitiesFind, IdentitiesResult and IdentitiesSearch share a return type but take
        /// different input: a list of unique id strings, a single id string, or a list of
        /// IdentitySearchRequest criteria.
        /// </summary>
        IdentitySearchResponse IdentitiesFind (List<string> uniqueIds);

        ApiResponse<IdentitySearchResponse> IdentitiesFindWithHttpInfo (List<string> uniqueIds);

        IdentityResponse IdentitiesGetById (string id);

        ApiResponse<IdentityResponse> IdentitiesGetByIdWithHttpInfo (string id);

        IdentitySearchResponse IdentitiesResult (string id);

        ApiResponse<IdentitySearchResponse> IdentitiesResultWithHttpInfo (string id);

        IdentitySearchResponse IdentitiesSearch (List<IdentitySearchRequest> criteria);

        ApiResponse<IdentitySearchResponse> IdentitiesSearchWithHttpInfo (List<IdentitySearchRequest> criteria);

        System.Threading.Tasks.Task<string> IdentitiesCreateAsync (IdentityCreateRequest request);

        System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo (IdentityCreateRequest request);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesFindAsync (List<string> uniqueIds);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesFindAsyncWithHttpInfo (List<string> uniqueIds);

        System.Threading.Tasks.Task<IdentityResponse> IdentitiesGetByIdAsync (string id);

        System.Threading.Tasks.Task<ApiResponse<IdentityResponse>> IdentitiesGetByIdAsyncWithHttpInfo (string id);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesResultAsync (string id);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesResultAsyncWithHttpInfo (string id);

        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesSearchAsync (List<IdentitySearchRequest> criteria);

        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesSearchAsyncWithHttpInfo (List<IdentitySearchRequest> criteria);
    }
}
