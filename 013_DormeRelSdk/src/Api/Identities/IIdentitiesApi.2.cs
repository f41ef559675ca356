using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Identities;

namespace DormeRel.Sdk.Api.Identities
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IIdentitiesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Creates a new identity
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="request"></param>
        /// <returns></returns>
        string IdentitiesCreate(IdentityCreateRequest request);

        /// <summary>
        /// Creates a new identity
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="request"></param>
        /// <returns>ApiResponse of string</returns>
        ApiResponse<string> IdentitiesCreateWithHttpInfo(IdentityCreateRequest request);

        /// <summary>
        /// Find identities and return only the minimum amount of information required
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueIds">List of unique identifiers</param>
        /// <returns>IdentitySearchResponse</returns>
        IdentitySearchResponse IdentitiesFind(List<string> uniqueIds);

        /// <summary>
        /// Find identities and return only the minimum amount of information required
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueIds">List of unique identifiers</param>
        /// <returns>ApiResponse of IdentitySearchResponse</returns>
        ApiResponse<IdentitySearchResponse> IdentitiesFindWithHttpInfo(List<string> uniqueIds);

        /// <summary>
        /// Get an identity by Id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identity Id</param>
        /// <returns>IdentityResponse</returns>
        IdentityResponse IdentitiesGetById(string id);

        /// <summary>
        /// Get an identity by Id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identity Id</param>
        /// <returns>ApiResponse of IdentityResponse</returns>
        ApiResponse<IdentityResponse> IdentitiesGetByIdWithHttpInfo(string id);

        /// <summary>
        /// Provides result items for Identity matches based on search criteria
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Unique id for result</param>
        /// <returns>IdentitySearchResponse</returns>
        IdentitySearchResponse IdentitiesResult(string id);

        /// <summary>
        /// Provides result items for Identity matches based on search criteria
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Unique id for result</param>
        /// <returns>ApiResponse of IdentitySearchResponse</returns>
        ApiResponse<IdentitySearchResponse> IdentitiesResultWithHttpInfo(string id);

        /// <summary>
        /// Begin an identity search
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="criteria">A list of identity search criteria rules merging together to form a single query.</param>
        /// <returns>IdentitySearchResponse</returns>
        IdentitySearchResponse IdentitiesSearch(List<IdentitySearchRequest> criteria);

        /// <summary>
        /// Begin an identity search
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="criteria">A list of identity search criteria rules merging together to form a single query.</param>
        /// <returns>ApiResponse of IdentitySearchResponse</returns>
        ApiResponse<IdentitySearchResponse> IdentitiesSearchWithHttpInfo(List<IdentitySearchRequest> criteria);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Creates a new identity
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="request"></param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> IdentitiesCreateAsync(IdentityCreateRequest request);

        /// <summary>
        /// Creates a new identity
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="request"></param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> IdentitiesCreateAsyncWithHttpInfo(IdentityCreateRequest request);

        /// <summary>
        /// Find identities and return only the minimum amount of information required
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueIds">List of unique identifiers</param>
        /// <returns>Task of IdentitySearchResponse</returns>
        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesFindAsync(List<string> uniqueIds);

        /// <summary>
        /// Find identities and return only the minimum amount of information required
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="uniqueIds">List of unique identifiers</param>
        /// <returns>Task of ApiResponse (IdentitySearchResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesFindAsyncWithHttpInfo(List<string> uniqueIds);

        /// <summary>
        /// Get an identity by Id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identity Id</param>
        /// <returns>Task of IdentityResponse</returns>
        System.Threading.Tasks.Task<IdentityResponse> IdentitiesGetByIdAsync(string id);

        /// <summary>
        /// Get an identity by Id
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Identity Id</param>
        /// <returns>Task of ApiResponse (IdentityResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<IdentityResponse>> IdentitiesGetByIdAsyncWithHttpInfo(string id);

        /// <summary>
        /// Provides result items for Identity matches based on search criteria
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Unique id for result</param>
        /// <returns>Task of IdentitySearchResponse</returns>
        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesResultAsync(string id);

        /// <summary>
        /// Provides result items for Identity matches based on search criteria
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Unique id for result</param>
        /// <returns>Task of ApiResponse (IdentitySearchResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesResultAsyncWithHttpInfo(string id);

        /// <summary>
        /// Begin an identity search
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="criteria">A list of identity search criteria rules merging together to form a single query.</param>
        /// <returns>Task of IdentitySearchResponse</returns>
        System.Threading.Tasks.Task<IdentitySearchResponse> IdentitiesSearchAsync(List<IdentitySearchRequest> criteria);

        /// <summary>
        /// Begin an identity search
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="criteria">A list of identity search criteria rules merging together to form a single query.</param>
        /// <returns>Task of ApiResponse (IdentitySearchResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<IdentitySearchResponse>> IdentitiesSearchAsyncWithHttpInfo(List<IdentitySearchRequest> criteria);
        #endregion Asynchronous Operations
    }
}
