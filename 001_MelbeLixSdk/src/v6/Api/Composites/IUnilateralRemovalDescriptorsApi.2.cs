/*
 * Defines the client contract for unilateral-removal descriptors. Seven operations (delete by id,
 * list deletions, list, get by id, list key changes, post, put) each come as a plain method and a
 * WithHttpInfo method returning ApiResponse, and both again as Task-returning Async methods. Bulk
 * reads take optional offset, limit, change-version bounds, a totalCount flag and a snapshot
 * identifier. Single-record calls pass a string id, an NeUnilateralRemovalDescriptor body, or
 * both. No fields or state are declared, so call order is left to the implementation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must supply all 28 members, which means any edit to one operation reaches four
    /// signatures.
    /// </summary>
    public interface IUnilateralRemovalDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is an optional string that is null unless supplied; the id is a string, not the
        /// int? used by the list filter.
        /// </summary>
        void DeleteUnilateralRemovalDescriptorById(string id, string ifMatch = default);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; in place of void so the caller can inspect the wrapped
        /// response of a call that yields no model.
        /// </summary>
        ApiResponse<object> DeleteUnilateralRemovalDescriptorByIdWithHttpInfo(string id, string ifMatch = default);

        /// <summary>
        /// Yields TrackedChanges…Delete records rather than NeUnilateralRemovalDescriptor. With
        /// every argument defaulted, none of offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount or snapshotIdentifier is given a value.
        /// </summary>
        List<TrackedChangesNeUnilateralRemovalDescriptorDelete> DeletesUnilateralRemovalDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>> DeletesUnilateralRemovalDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Adds an int? unilateralRemovalDescriptorId before snapshotIdentifier, so callers passing
        /// arguments by position must supply seven slots to reach the snapshot, against six in the
        /// deletions and key-change queries.
        /// </summary>
        List<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? unilateralRemovalDescriptorId = default, string snapshotIdentifier = default);

        ApiResponse<List<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? unilateralRemovalDescriptorId = default, string snapshotIdentifier = default);

        /// <summary>
        /// Pairs id with ifNoneMatch and snapshotIdentifier; the write methods instead pair id with
        /// ifMatch and take no snapshot.
        /// </summary>
        NeUnilateralRemovalDescriptor GetUnilateralRemovalDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        ApiResponse<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        /// <summary>
        /// Shares the exact parameter list of DeletesUnilateralRemovalDescriptors but returns
        /// TrackedChanges…KeyChange entries.
        /// </summary>
        List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange> KeyChangesUnilateralRemovalDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>> KeyChangesUnilateralRemovalDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        /// <summary>
        /// Post has no id or ifMatch parameter, so the body is its only input.
        /// </summary>
        void PostUnilateralRemovalDescriptor(NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        ApiResponse<object> PostUnilateralRemovalDescriptorWithHttpInfo(NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        /// <summary>
        /// Arguments run id, body, then ifMatch; only ifMatch has a default.
        /// </summary>
        void PutUnilateralRemovalDescriptor(string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = default);

        ApiResponse<object> PutUnilateralRemovalDescriptorWithHttpInfo(string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = default);

        /// <summary>
        /// From here the async forms repeat each synchronous member with unchanged parameters; the
        /// names place Async before WithHttpInfo.
        /// </summary>
        Task DeleteUnilateralRemovalDescriptorByIdAsync(string id, string ifMatch = default);

        Task<ApiResponse<object>> DeleteUnilateralRemovalDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);

        Task<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>> DeletesUnilateralRemovalDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>>> DeletesUnilateralRemovalDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<List<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? unilateralRemovalDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<NeUnilateralRemovalDescriptor>>> GetUnilateralRemovalDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? unilateralRemovalDescriptorId = default, string snapshotIdentifier = default);

        Task<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<ApiResponse<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);

        Task<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>> KeyChangesUnilateralRemovalDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>>> KeyChangesUnilateralRemovalDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);

        Task PostUnilateralRemovalDescriptorAsync(NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        Task<ApiResponse<object>> PostUnilateralRemovalDescriptorAsyncWithHttpInfo(NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        Task PutUnilateralRemovalDescriptorAsync(string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = default);

        Task<ApiResponse<object>> PutUnilateralRemovalDescriptorAsyncWithHttpInfo(string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = default);
    }
}
