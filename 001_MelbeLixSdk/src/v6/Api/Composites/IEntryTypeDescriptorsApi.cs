/*
 * Declares the client contract for RalvoBexEntryTypeDescriptor records. It has seven operations:
 * delete by id, list of deletions, filtered list, get by id, list of key changes, create and
 * replace. Each comes in four forms. A synchronous call returns the bare result, and its
 * WithHttpInfo twin wraps that result in ApiResponse<T>. Both have Task-returning asynchronous
 * versions with the same parameters. Optional arguments are nullable and default to null, so
 * callers name only the ones they set.
 */
namespace MelbeLix.Sdk.v6.Api.Composites
{
    using System;
    using System.Collections.Generic;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Composites;
    /// <summary>
    /// Extends IApiAccessor, so an implementing class meets both contracts. A member added here
    /// must be added to every implementation, in all four forms if the pattern is to hold.
    /// </summary>
    public interface IEntryTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, and ifMatch may be left null. The WithHttpInfo twin below takes
        /// identical arguments and returns ApiResponse&lt;Object&gt;, because there is no typed
        /// result.
        /// </summary>
        void DeleteEntryTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, while the change-version bounds are long?, so versions beyond
        /// int.MaxValue fit. totalCount is bool?, which keeps null distinct from false. Items are
        /// TrackedChangesRalvoBexEntryTypeDescriptorDelete, not full descriptor models.
        /// </summary>
        List<TrackedChangesRalvoBexEntryTypeDescriptorDelete> DeletesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has one parameter more than the Deletes and KeyChanges lists: entryTypeDescriptorId,
        /// placed before snapshotIdentifier, so positional calls differ by one slot. Example:
        /// GetEntryTypeDescriptors(offset: 50, limit: 25) passes null for the other five
        /// parameters.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no paging or version arguments and returns one model, not a List. The id is a
        /// string, unlike the int? filter on the list call.
        /// </summary>
        RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange> KeyChangesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostEntryTypeDescriptor(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        ApiResponse<Object> PostEntryTypeDescriptorWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        /// <summary>
        /// The id and the model are passed separately, and only ifMatch is optional.
        /// </summary>
        void PutEntryTypeDescriptor(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEntryTypeDescriptorWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms follow in the same order with identical parameters. Void methods
        /// become a plain Task, and the others become Task&lt;T&gt; of the same T.
        /// </summary>
        System.Threading.Tasks.Task DeleteEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>> KeyChangesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEntryTypeDescriptorAsync(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        System.Threading.Tasks.Task PutEntryTypeDescriptorAsync(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    }
}
