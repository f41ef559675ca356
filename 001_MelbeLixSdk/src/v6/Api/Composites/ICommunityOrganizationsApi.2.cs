/*
 * Declares a client contract of seven operations on RalvoBexCommunityOrganization records, each
 * offered in four forms: a direct synchronous call, a synchronous WithHttpInfo call that wraps the
 * result in ApiResponse, and the same two shapes returning Tasks. The operations cover deleting,
 * fetching and replacing one record by string id, creating a record from the body alone, and list
 * reads that take offset, limit and change-version bounds. Every trailing parameter is nullable
 * and defaults to null, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, and the async members mirror the synchronous
    /// ones one to one, with the same parameters and defaults.
    /// </summary>
    public interface ICommunityOrganizationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeleteCommunityOrganizationById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form; the payload type is Object because the void
        /// counterpart has no typed result to carry.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCommunityOrganizationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion entries as TrackedChanges items rather than full records; the version
        /// bounds are longs while offset and limit are ints.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityOrganizationDelete> DeletesCommunityOrganizations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationDelete>> DeletesCommunityOrganizationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list read here with a record filter. communityOrganizationId sits
        /// before snapshotIdentifier, so a positional caller must fill it, or use named arguments,
        /// to reach the snapshot.
        /// </summary>
        List<RalvoBexCommunityOrganization> GetCommunityOrganizations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is a string here but the list filter is an int, and this call pairs the id with
        /// ifNoneMatch where delete and replace take ifMatch.
        /// </summary>
        RalvoBexCommunityOrganization GetCommunityOrganizationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as the deletes read and differs only in element type, so
        /// both feeds can be walked with identical arguments.
        /// </summary>
        List<TrackedChangesRalvoBexCommunityOrganizationKeyChange> KeyChangesCommunityOrganizations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>> KeyChangesCommunityOrganizationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has no id parameter, unlike the replace call, so the record alone identifies what is
        /// created.
        /// </summary>
        void PostCommunityOrganization (RalvoBexCommunityOrganization communityOrganization);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostCommunityOrganizationWithHttpInfo (RalvoBexCommunityOrganization communityOrganization);
        /// <summary>
        /// Needs both the id and the full record; ifMatch is the only optional argument.
        /// </summary>
        void PutCommunityOrganization (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutCommunityOrganizationWithHttpInfo (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        /// <summary>
        /// Async forms begin here in the same order as above, and none of them offers a
        /// CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteCommunityOrganizationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCommunityOrganizationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityOrganizationDelete>> DeletesCommunityOrganizationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationDelete>>> DeletesCommunityOrganizationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCommunityOrganization>> GetCommunityOrganizationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCommunityOrganization>>> GetCommunityOrganizationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? communityOrganizationId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCommunityOrganization> GetCommunityOrganizationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCommunityOrganization>> GetCommunityOrganizationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>> KeyChangesCommunityOrganizationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexCommunityOrganizationKeyChange>>> KeyChangesCommunityOrganizationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCommunityOrganizationAsync (RalvoBexCommunityOrganization communityOrganization);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCommunityOrganizationAsyncWithHttpInfo (RalvoBexCommunityOrganization communityOrganization);
        System.Threading.Tasks.Task PutCommunityOrganizationAsync (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCommunityOrganizationAsyncWithHttpInfo (string id, RalvoBexCommunityOrganization communityOrganization, string ifMatch = null);
    }
}
