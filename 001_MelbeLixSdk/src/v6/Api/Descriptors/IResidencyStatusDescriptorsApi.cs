/*
 * Declares the calls available for residency status descriptors as seven operations: delete by id,
 * tracked deletions, filtered listing, read by id, key changes, create and replace. Every
 * operation is offered synchronously and asynchronously. Each of those comes as a
 * payload-returning method plus a WithHttpInfo variant returning ApiResponse, giving 28 members in
 * all. The four forms of one operation always share the same parameters, so a change to one form
 * has three siblings to match. The interface extends IApiAccessor and holds nothing itself.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Polly;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and has no default; ifMatch is an optional string that is null when the
        /// caller leaves it out.
        /// </summary>
        void DeleteResidencyStatusDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteResidencyStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Nullable types let a caller tell an unset filter apart from zero or false: an offset of
        /// null differs from an offset of 0, and totalCount has three states, null, true and false.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The version bounds are long?, so a value such as 3000000000, beyond int.MaxValue of
        /// 2147483647, still fits. offset, limit and residencyStatusDescriptorId are int? and top
        /// out at 2147483647.
        /// </summary>
        List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? residencyStatusDescriptorId = default(int?), string snapshotIdentifier = default(string));
        ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? residencyStatusDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns one RalvoBexResidencyStatusDescriptor rather than a list. The string id is the
        /// only required argument; ifNoneMatch and snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Differs from DeletesResidencyStatusDescriptors only in returning
        /// TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange elements. Neither takes the
        /// residencyStatusDescriptorId filter that the plain listing accepts.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes no id and no ifMatch, unlike put and delete; the model is the only input.
        /// </summary>
        void PostResidencyStatusDescriptor(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        ApiResponse<object> PostResidencyStatusDescriptorWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Both id and residencyStatusDescriptor are required. ifMatch is optional and comes last,
        /// so it can be omitted without naming anything.
        /// </summary>
        void PutResidencyStatusDescriptor(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = default(string));
        ApiResponse<object> PutResidencyStatusDescriptorWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The Task-returning forms begin here. Each takes exactly the parameters and defaults of
        /// its synchronous counterpart, and a synchronous void becomes non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Nesting runs three deep: Task wraps ApiResponse, which wraps the list of deletion
        /// records. This matches DeletesResidencyStatusDescriptorsWithHttpInfo with a Task around
        /// it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? residencyStatusDescriptorId = default(int?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? residencyStatusDescriptorId = default(int?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;RalvoBexResidencyStatusDescriptor&gt;, the same type
        /// GetResidencyStatusDescriptorsByIdWithHttpInfo returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Where a synchronous method returns void, its WithHttpInfo forms, including this one, use
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostResidencyStatusDescriptorAsyncWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The async block ends with put, just as the synchronous block does, so both halves keep
        /// the same operation order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutResidencyStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = default(string));
    }
}
