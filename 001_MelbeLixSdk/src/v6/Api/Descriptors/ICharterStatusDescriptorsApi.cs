/*
 * Declares the full set of client calls for the charter status descriptor resource, in the same
 * shape as its sibling descriptor interfaces. Reads come as a paged listing, a single fetch by
 * string id, and two change feeds for deletions and key changes. Writes are a create, a replace by
 * id and a delete by id. Every call exists in plain and WithHttpInfo forms, each with a
 * synchronous and a Task-based asynchronous variant.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations satisfy both contracts, and callers can hold this
    /// type wherever an IApiAccessor is expected.
    /// </summary>
    public interface ICharterStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return discards the response. The WithHttpInfo sibling on the next line returns
        /// the same call wrapped in ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteCharterStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCharterStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional, so a bare call with no arguments is valid. Default values
        /// are compiled into each calling assembly, so changing a default here takes effect only
        /// once callers are rebuilt.
        /// </summary>
        List<TrackedChangesRalvoBexCharterStatusDescriptorDelete> DeletesCharterStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>> DeletesCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds charterStatusDescriptorId, an int? filter absent from the two change-feed listings.
        /// The result is a list of descriptor models rather than tracked-change records.
        /// </summary>
        List<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model, not a list. The id here is a string even though the listing filter is
        /// numeric.
        /// </summary>
        RalvoBexCharterStatusDescriptor GetCharterStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexCharterStatusDescriptorKeyChange items, and uses the same
        /// six optional arguments in the same order as the deletion feed.
        /// </summary>
        List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange> KeyChangesCharterStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>> KeyChangesCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone; replace below also needs the target id.
        /// </summary>
        void PostCharterStatusDescriptor(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        ApiResponse<Object> PostCharterStatusDescriptorWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        /// <summary>
        /// The id and model are required, while ifMatch may be omitted and then stays null.
        /// </summary>
        void PutCharterStatusDescriptor(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCharterStatusDescriptorWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half starts here and mirrors the synchronous members one for one: same
        /// names with an Async suffix, same parameters, and results wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteCharterStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCharterStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>> DeletesCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorDelete>>> DeletesCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCharterStatusDescriptor>>> GetCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>> KeyChangesCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCharterStatusDescriptorKeyChange>>> KeyChangesCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCharterStatusDescriptorAsync(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCharterStatusDescriptorAsyncWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
        /// <summary>
        /// Like its synchronous counterpart, this has no result beyond completion; use the
        /// AsyncWithHttpInfo form below to get the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutCharterStatusDescriptorAsync(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCharterStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
    }
}
