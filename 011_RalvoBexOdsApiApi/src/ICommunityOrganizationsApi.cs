/*
 * Declares the client contract for the community organization resource, covering delete by id,
 * listing deletions, listing, fetch by id, create and replace. Each operation is offered both
 * synchronously and as a Task. In both cases the caller can choose the bare payload or the
 * ApiResponse wrapper returned by the WithHttpInfo form. The interface extends IApiAccessor and
 * adds no members beyond these operation variants.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api {
    public interface ICommunityOrganizationsApi : IApiAccessor {
        /// <summary>
        /// Deletes one record by its string id, with ifMatch optional.
        /// </summary>
        void DeleteCommunityOrganizationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCommunityOrganizationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource items, so callers get deletion entries rather than organization
        /// objects. The parameters cover paging, change-version bounds and a snapshot identifier,
        /// with no totalCount.
        /// </summary>
        List<DeletedResource> DeletesCommunityOrganizations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCommunityOrganizationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Besides the shared paging and change-version parameters, the only field filter is the
        /// int? communityOrganizationId. That filter is distinct from the string id taken by the
        /// by-id fetch. totalCount appears on the list query but not on the deletions query.
        /// </summary>
        List<RalvoBexCommunityOrganization> GetCommunityOrganizations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single organization by string id; ifNoneMatch and snapshotIdentifier default
        /// to null.
        /// </summary>
        RalvoBexCommunityOrganization GetCommunityOrganizationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create carries just the body; update, below, needs the id as well.
        /// </summary>
        void PostCommunityOrganization(RalvoBexCommunityOrganization communityOrganization);
        ApiResponse<Object> PostCommunityOrganizationWithHttpInfo(RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Update takes the string id, the body and an optional ifMatch; the plain form returns
        /// nothing.
        /// </summary>
        void PutCommunityOrganization(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        ApiResponse<Object> PutCommunityOrganizationWithHttpInfo(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        /// <summary>
        /// The Task members below repeat the synchronous set one for one, so their parameter lists
        /// have to be edited together.
        /// </summary>
        Task DeleteCommunityOrganizationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCommunityOrganizationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCommunityOrganizationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCommunityOrganizationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCommunityOrganization>>> GetCommunityOrganizationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        Task<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCommunityOrganization>> GetCommunityOrganizationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCommunityOrganizationAsync(RalvoBexCommunityOrganization communityOrganization);
        Task<ApiResponse<Object>> PostCommunityOrganizationAsyncWithHttpInfo(RalvoBexCommunityOrganization communityOrganization);
        Task PutCommunityOrganizationAsync(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        Task<ApiResponse<Object>> PutCommunityOrganizationAsyncWithHttpInfo(string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
    }
}
