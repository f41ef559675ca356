/*
 * Declares the client-side contract for seven operations on WiCountDateNameDescriptor records:
 * delete by id, list tracked deletions, list descriptors, fetch one by id, list key changes, Post
 * a body, and Put a body under an id. Each operation is offered as a blocking call, a blocking
 * call returning ApiResponse, a Task, and a Task of ApiResponse, and all four share one parameter
 * list. Optional arguments are nullable values or strings that default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Declares 28 members, 14 blocking and 14 Task-based. An implementation must supply every one
    /// of them, plus what IApiAccessor requires.
    /// </summary>
    public interface ICountDateNameDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. The void result gives no response details, which the WithHttpInfo
        /// variant supplies.
        /// </summary>
        void DeleteCountDateNameDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form. The payload type is Object because the operation declares
        /// no typed body.
        /// </summary>
        ApiResponse<Object> DeleteCountDateNameDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six filters are nullable and optional. Entries are
        /// TrackedChangesWiCountDateNameDescriptorDelete, a different type from the descriptor
        /// itself.
        /// </summary>
        List<TrackedChangesWiCountDateNameDescriptorDelete> DeletesCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateNameDescriptorDelete>> DeletesCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds countDateNameDescriptorId as an int? in sixth position, ahead of
        /// snapshotIdentifier. That shifts snapshotIdentifier to seventh place compared with the
        /// Deletes and KeyChanges queries, so positional calls copied between them bind wrongly.
        /// </summary>
        List<WiCountDateNameDescriptor> GetCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is a string, unlike the int? list filter, so the two are not interchangeable.
        /// ifNoneMatch and snapshotIdentifier may both be omitted.
        /// </summary>
        WiCountDateNameDescriptor GetCountDateNameDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same six optional filters, in the same order, as the Deletes query.
        /// </summary>
        List<TrackedChangesWiCountDateNameDescriptorKeyChange> KeyChangesCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesWiCountDateNameDescriptorKeyChange>> KeyChangesCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only argument is the body, with no id and no ifMatch.
        /// </summary>
        void PostCountDateNameDescriptor(WiCountDateNameDescriptor countDateNameDescriptor);
        ApiResponse<Object> PostCountDateNameDescriptorWithHttpInfo(WiCountDateNameDescriptor countDateNameDescriptor);
        /// <summary>
        /// Requires both id and body. ifMatch is optional and last.
        /// </summary>
        void PutCountDateNameDescriptor(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCountDateNameDescriptorWithHttpInfo(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based members below mirror the blocking ones above with identical parameters. A
        /// result-less Task corresponds to void.
        /// </summary>
        Task DeleteCountDateNameDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The naming is AsyncWithHttpInfo, with Async before the WithHttpInfo suffix.
        /// </summary>
        Task<ApiResponse<Object>> DeleteCountDateNameDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesWiCountDateNameDescriptorDelete>> DeletesCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiCountDateNameDescriptorDelete>>> DeletesCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same parameter order as its blocking counterpart, so countDateNameDescriptorId
        /// again precedes snapshotIdentifier.
        /// </summary>
        Task<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<WiCountDateNameDescriptor>>> GetCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        Task<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesWiCountDateNameDescriptorKeyChange>> KeyChangesCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesWiCountDateNameDescriptorKeyChange>>> KeyChangesCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes without a value. The AsyncWithHttpInfo form exposes the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        Task PostCountDateNameDescriptorAsync(WiCountDateNameDescriptor countDateNameDescriptor);
        Task<ApiResponse<Object>> PostCountDateNameDescriptorAsyncWithHttpInfo(WiCountDateNameDescriptor countDateNameDescriptor);
        /// <summary>
        /// Same argument rules as the blocking Put: id and body are required, and ifMatch is
        /// optional.
        /// </summary>
        Task PutCountDateNameDescriptorAsync(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutCountDateNameDescriptorAsyncWithHttpInfo(string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
    }
}
