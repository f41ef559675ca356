/*
 * Declares the client contract for state abbreviation descriptors. It has the same seven
 * operations as the staff contract: delete by id, list deletion entries, filtered query, read by
 * id, list key-change entries, create and replace. Each comes as a plain method, a WithHttpInfo
 * method returning ApiResponse, and an Async version of each of those two. Besides the common
 * paging and change-version arguments, the query takes a single resource filter, an int?
 * descriptor id. Implementers also owe IApiAccessor's members.
 */
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// The descriptor type names repeat the resource name, so renaming the resource touches all 28
    /// declarations below, not just the model types.
    /// </summary>
    public interface IStateAbbreviationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id, while the query filter below takes an int? descriptor id; the two
        /// are separate arguments with different types and cannot be swapped in these signatures.
        /// </summary>
        void DeleteStateAbbreviationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses int? offset and limit, while the change-version bounds are long?, so version
        /// numbers beyond int range fit; totalCount is a bool? flag.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete> DeletesStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// stateAbbreviationDescriptorId sits between totalCount and snapshotIdentifier. A
        /// positional call that supplies a snapshot must therefore pass all six earlier arguments,
        /// null where unused, whereas a named argument avoids that.
        /// </summary>
        List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor rather than a list; ifNoneMatch is optional.
        /// </summary>
        RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the exact parameter list of DeletesStateAbbreviationDescriptors and returns
        /// key-change entries instead of deletion entries.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange> KeyChangesStateAbbreviationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create sends only the descriptor body; replace, below, adds a separate id and an
        /// optional ifMatch.
        /// </summary>
        void PostStateAbbreviationDescriptor(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        ApiResponse<object> PostStateAbbreviationDescriptorWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        void PutStateAbbreviationDescriptor(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
        ApiResponse<object> PutStateAbbreviationDescriptorWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async declarations repeat the synchronous ones one for one. A non-generic Task
        /// corresponds to a void method, and Task&lt;ApiResponse&lt;object&gt;&gt; to its
        /// WithHttpInfo twin.
        /// </summary>
        System.Threading.Tasks.Task DeleteStateAbbreviationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// When editing the query's filters, keep this signature, its WithHttpInfo partner and both
        /// synchronous forms identical.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? stateAbbreviationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>>> KeyChangesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStateAbbreviationDescriptorAsync(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);
        System.Threading.Tasks.Task PutStateAbbreviationDescriptorAsync(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = null);
    }
}
