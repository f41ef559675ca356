/*
 * Declares the client contract for repeat identifier descriptors, with the same set of operations
 * as the other descriptor interfaces: delete by id, tracked deletions, list, fetch by id, key
 * changes, create and replace. Each operation comes as a plain synchronous call, a synchronous
 * call returning ApiResponse, and asynchronous Task forms of both, and all four forms take
 * identical arguments. Deletions and key changes return their own TrackedChanges record types
 * rather than the descriptor model. As an interface it carries no fields, so any ordering or state
 * rules come from the implementation.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Being an IApiAccessor, an implementation can be handled through that base type as well. A
    /// change to any one of the four shapes of an operation leaves the others unchanged, so they
    /// only stay interchangeable if they are edited together.
    /// </summary>
    public interface IRepeatIdentifierDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both arguments are strings, and ifMatch is optional with a null default, so
        /// DeleteRepeatIdentifierDescriptorById(id) compiles with just the id.
        /// </summary>
        void DeleteRepeatIdentifierDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteRepeatIdentifierDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?. That
        /// means a long change value cannot be passed into a paging slot without an explicit cast,
        /// but an int paging value can silently fill a change-version slot. The result is a list of
        /// TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete records, not descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete> DeletesRepeatIdentifierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// repeatIdentifierDescriptorId is an int? filter that comes sixth, just before
        /// snapshotIdentifier. A caller moving code from the Deletes or KeyChanges form must shift
        /// a positional snapshot argument one place to the right.
        /// </summary>
        List<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexRepeatIdentifierDescriptor, not a list, and takes ifNoneMatch
        /// and snapshotIdentifier as optional strings after the required id.
        /// </summary>
        RalvoBexRepeatIdentifierDescriptor GetRepeatIdentifierDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six window arguments as the Deletes call but returns
        /// TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange records. Results from the two
        /// calls cannot be merged into one typed list without converting them.
        /// </summary>
        List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange> KeyChangesRepeatIdentifierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostRepeatIdentifierDescriptor(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
        ApiResponse<object> PostRepeatIdentifierDescriptorWithHttpInfo(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
        /// <summary>
        /// Replace needs the string id and the model separately, with ifMatch as an optional third
        /// string. The void return pairs with an ApiResponse&lt;object&gt; variant for callers that
        /// need response data.
        /// </summary>
        void PutRepeatIdentifierDescriptor(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
        ApiResponse<object> PutRepeatIdentifierDescriptorWithHttpInfo(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The async forms return a bare Task for operations whose synchronous form is void, and
        /// Task&lt;ApiResponse&lt;object&gt;&gt; for their WithHttpInfo twins. Awaiting the bare
        /// Task therefore yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteRepeatIdentifierDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRepeatIdentifierDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>> DeletesRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorDelete>>> DeletesRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRepeatIdentifierDescriptor>>> GetRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? repeatIdentifierDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexRepeatIdentifierDescriptor> GetRepeatIdentifierDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRepeatIdentifierDescriptor>> GetRepeatIdentifierDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>> KeyChangesRepeatIdentifierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRepeatIdentifierDescriptorKeyChange>>> KeyChangesRepeatIdentifierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostRepeatIdentifierDescriptorAsync(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostRepeatIdentifierDescriptorAsyncWithHttpInfo(RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor);
        System.Threading.Tasks.Task PutRepeatIdentifierDescriptorAsync(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutRepeatIdentifierDescriptorAsyncWithHttpInfo(string id, RalvoBexRepeatIdentifierDescriptor repeatIdentifierDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
