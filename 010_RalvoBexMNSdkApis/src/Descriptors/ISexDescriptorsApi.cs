/*
 * Lays out the client surface for sex descriptors: fourteen synchronous members followed by
 * fourteen asynchronous ones. They cover deletion by id, paged lists of deletion and key-change
 * records, a paged descriptor list filterable by sexDescriptorId, lookup by id, creation and
 * update. Each operation has a plain form and a WithHttpInfo form that returns ApiResponse around
 * the same result, and every optional argument defaults to null.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Keeps the same member order as the other descriptor interfaces, so implementations and
    /// callers can be compared line by line.
    /// </summary>
    public interface ISexDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; leaving ifMatch out passes null.
        /// </summary>
        void DeleteSexDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteSexDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Optional filters: offset and limit as int?, a change-version window as two long? values,
        /// totalCount as bool? so it can be left unset as well as true or false, and
        /// snapshotIdentifier as a string.
        /// </summary>
        List<TrackedChangesRalvoBexSexDescriptorDelete> DeletesSexDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexSexDescriptorDelete>> DeletesSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds sexDescriptorId, an int?, to the shared filter list just before snapshotIdentifier.
        /// </summary>
        List<RalvoBexSexDescriptor> GetSexDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexSexDescriptor>> GetSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexSexDescriptor rather than a list, looked up by the string id.
        /// </summary>
        RalvoBexSexDescriptor GetSexDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexSexDescriptor> GetSexDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletion query's parameter list exactly but yields key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexSexDescriptorKeyChange> KeyChangesSexDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexSexDescriptorKeyChange>> KeyChangesSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create and update both take the model as sexDescriptor; only update also names its
        /// target through id.
        /// </summary>
        void PostSexDescriptor(RalvoBexSexDescriptor sexDescriptor);

        ApiResponse<Object> PostSexDescriptorWithHttpInfo(RalvoBexSexDescriptor sexDescriptor);
        void PutSexDescriptor(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);

        ApiResponse<Object> PutSexDescriptorWithHttpInfo(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half begins here; each member returns Task or Task&lt;T&gt; to match
        /// its synchronous twin's void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteSexDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSexDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSexDescriptorDelete>> DeletesSexDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSexDescriptorDelete>>> DeletesSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven filters, sexDescriptorId included, as the synchronous list query.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSexDescriptor>> GetSexDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSexDescriptor>>> GetSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async lookup by id with the same optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexSexDescriptor> GetSexDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSexDescriptor>> GetSexDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSexDescriptorKeyChange>> KeyChangesSexDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSexDescriptorKeyChange>>> KeyChangesSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSexDescriptorAsync(RalvoBexSexDescriptor sexDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostSexDescriptorAsyncWithHttpInfo(RalvoBexSexDescriptor sexDescriptor);
        System.Threading.Tasks.Task PutSexDescriptorAsync(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);

        /// <summary>
        /// Async update with the response wrapper; its parameters match PutSexDescriptor exactly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSexDescriptorAsyncWithHttpInfo(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
    }
}
