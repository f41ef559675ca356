/*
 * Declares the client contract for community provider records as six operations: delete by id,
 * list deletions, filtered query, get by id, post and put. Each operation comes in four shapes: a
 * synchronous form, a synchronous WithHttpInfo form, an Async form returning Task, and an
 * AsyncWithHttpInfo form. The WithHttpInfo forms wrap the plain result in ApiResponse<T>, or in
 * ApiResponse<Object> where the plain form returns void or Task. Every argument except the id and
 * the entity is optional and defaults to null, so callers pass only what they need.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementer must supply all 24 members below as well as whatever IApiAccessor requires.
    /// Changing one shape of an operation without the other three leaves its four forms out of step
    /// for callers.
    /// </summary>
    public interface ICommunityProvidersApi : IApiAccessor
    {

        /// <summary>
        /// The id is required and ifMatch defaults to null, so DeleteCommunityProviderById("abc")
        /// is a complete call with no ifMatch value.
        /// </summary>
        void DeleteCommunityProviderById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteCommunityProviderByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of RalvoBexCommunityProvider rather than void. It accepts only paging
        /// (offset, limit) and change-version bounds, none of the field filters that
        /// GetCommunityProviders takes.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCommunityProvider> DeletesCommunityProviders(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexCommunityProvider>> DeletesCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Every filter is nullable, so GetCommunityProviders(limit: 25, schoolIndicator: true)
        /// leaves the other ten arguments null. Positional callers depend on this exact order, and
        /// swapping neighbours of the same type, such as the four int? paging values, still
        /// compiles while filling the wrong slots.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCommunityProvider> GetCommunityProviders(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexCommunityProvider>> GetCommunityProvidersWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null);

        /// <summary>
        /// Returns one RalvoBexCommunityProvider instead of a list, and takes an optional
        /// ifNoneMatch rather than the query filters.
        /// </summary>
        RalvoBexCommunityProvider GetCommunityProvidersById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCommunityProvider> GetCommunityProvidersByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the entity, with no id argument, whereas PutCommunityProvider takes the
        /// id separately alongside the entity and an optional ifMatch.
        /// </summary>
        void PostCommunityProvider(RalvoBexCommunityProvider communityProvider);

        ApiResponse<Object> PostCommunityProviderWithHttpInfo(RalvoBexCommunityProvider communityProvider);

        void PutCommunityProvider(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

        ApiResponse<Object> PutCommunityProviderWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

        /// <summary>
        /// This asynchronous half repeats each synchronous signature with the result wrapped in
        /// Task, so callers can switch between the halves by adding Async and awaiting.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityProviderByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityProviderByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCommunityProvider>> DeletesCommunityProvidersAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCommunityProvider>>> DeletesCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCommunityProvider>> GetCommunityProvidersAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCommunityProvider>>> GetCommunityProvidersAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityProviderId = null, int? communityOrganizationId = null, string providerCategoryDescriptor = null, string providerProfitabilityDescriptor = null, string providerStatusDescriptor = null, bool? licenseExemptIndicator = null, bool? schoolIndicator = null);

        System.Threading.Tasks.Task<RalvoBexCommunityProvider> GetCommunityProvidersByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityProvider>> GetCommunityProvidersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostCommunityProviderAsync(RalvoBexCommunityProvider communityProvider);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityProviderAsyncWithHttpInfo(RalvoBexCommunityProvider communityProvider);

        System.Threading.Tasks.Task PutCommunityProviderAsync(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityProviderAsyncWithHttpInfo(string id, RalvoBexCommunityProvider communityProvider, string ifMatch = null);

    }

}
