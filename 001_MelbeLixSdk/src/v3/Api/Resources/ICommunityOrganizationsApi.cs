/*
 * Declares the operations a client offers for RalvoBexCommunityOrganization records: delete by id,
 * a paged list from DeletesCommunityOrganizations, a filtered list, a read by id, create and
 * replace. Each operation comes in four forms: synchronous or asynchronous, and plain or
 * WithHttpInfo. The WithHttpInfo form returns ApiResponse<T>, where T is what the plain form
 * returns, or Object when the plain form returns nothing. Every optional argument defaults to
 * null, so callers pass only what they need. The interface declares no state, and no call depends
 * on another being made first.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation can be passed anywhere that base interface is
    /// expected as well as used for the operations below.
    /// </summary>
    public interface ICommunityOrganizationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns void, so a caller that needs the response wrapper must use the WithHttpInfo form
        /// below, whose type argument is Object because there is no typed payload; ifMatch may be
        /// omitted.
        /// </summary>
        void DeleteCommunityOrganizationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteCommunityOrganizationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, each an int? defaulting to null, so a call
        /// with no arguments leaves every bound unset rather than sending 0.
        /// </summary>
        List<RalvoBexCommunityOrganization> DeletesCommunityOrganizations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCommunityOrganization>> DeletesCommunityOrganizationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Uses the same four bounds as above, plus totalCount and communityOrganizationId; because
        /// totalCount is bool?, leaving it out is distinct from passing false.
        /// </summary>
        List<RalvoBexCommunityOrganization> GetCommunityOrganizations (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null);
        ApiResponse<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null);
        /// <summary>
        /// Reads one record by a required string id, while the list call above filters on an int?
        /// communityOrganizationId, so the two key the data differently.
        /// </summary>
        RalvoBexCommunityOrganization GetCommunityOrganizationsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the body and no id, unlike PutCommunityOrganization below, which needs
        /// both an id and a body and accepts an optional ifMatch.
        /// </summary>
        void PostCommunityOrganization (RalvoBexCommunityOrganization communityOrganization);
        ApiResponse<Object> PostCommunityOrganizationWithHttpInfo (RalvoBexCommunityOrganization communityOrganization);
        void PutCommunityOrganization (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        ApiResponse<Object> PutCommunityOrganizationWithHttpInfo (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Mirrors the synchronous region signature for signature: plain Task stands in for void
        /// and Task&lt;T&gt; for T, so moving a call to async changes only the awaited type.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityOrganizationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCommunityOrganizationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityOrganization>> DeletesCommunityOrganizationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityOrganization>>> DeletesCommunityOrganizationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCommunityOrganization>>> GetCommunityOrganizationsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null);
        System.Threading.Tasks.Task<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCommunityOrganization>> GetCommunityOrganizationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCommunityOrganizationAsync (RalvoBexCommunityOrganization communityOrganization);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCommunityOrganizationAsyncWithHttpInfo (RalvoBexCommunityOrganization communityOrganization);
        System.Threading.Tasks.Task PutCommunityOrganizationAsync (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCommunityOrganizationAsyncWithHttpInfo (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
