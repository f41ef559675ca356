/*
 * Declares the same shape of contract for entry type descriptors: seven operations, each offered
 * synchronously and as a Task, and each with a WithHttpInfo form that returns an ApiResponse
 * instead of the bare result. The list, deletion and key-change reads share the offset, limit,
 * change-version, totalCount and snapshotIdentifier filters. Single-item reads and writes address
 * a descriptor by a string id.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEntryTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes one entry type descriptor addressed by its string id; the optional ifMatch comes
        /// after the id, and the plain form returns void.
        /// </summary>
        void DeleteEntryTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This lists deletions as tracked-change entries, not as RalvoBexEntryTypeDescriptor. All
        /// filters default to null, so callers can pass any subset by name.
        /// </summary>
        List<TrackedChangesRalvoBexEntryTypeDescriptorDelete> DeletesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the same deletion list in an ApiResponse and takes identical parameters, so
        /// switching between the two forms needs no change to the arguments.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the deletion and key-change lists only by the int? entryTypeDescriptorId
        /// filter in sixth position; that filter is numeric, while the by-id calls take a string
        /// id.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexEntryTypeDescriptor; ifNoneMatch and snapshotIdentifier are
        /// both optional strings, so passing them by position in the wrong order still compiles.
        /// </summary>
        RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change entries as TrackedChangesRalvoBexEntryTypeDescriptorKeyChange, with
        /// the same filter list and order as DeletesEntryTypeDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange> KeyChangesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone and returns void; the response is reachable only through
        /// PostEntryTypeDescriptorWithHttpInfo.
        /// </summary>
        void PostEntryTypeDescriptor(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        ApiResponse<object> PostEntryTypeDescriptorWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        /// <summary>
        /// Update takes the id, the model and the optional ifMatch in that order; since id and
        /// ifMatch are both strings, swapping them by position compiles without error.
        /// </summary>
        void PutEntryTypeDescriptor(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutEntryTypeDescriptorWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The Task-returning counterparts follow, with the same parameters and defaults as the
        /// synchronous members above, named with Async before WithHttpInfo.
        /// </summary>
        Task DeleteEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous list keeps entryTypeDescriptorId in sixth position, matching
        /// GetEntryTypeDescriptors.
        /// </summary>
        Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>> KeyChangesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostEntryTypeDescriptorAsync(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        Task<ApiResponse<object>> PostEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        /// <summary>
        /// The asynchronous update mirrors PutEntryTypeDescriptor; its plain form returns a Task
        /// with no result, and the WithHttpInfo form carries the ApiResponse&lt;object&gt;.
        /// </summary>
        Task PutEntryTypeDescriptorAsync(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
