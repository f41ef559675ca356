/*
 * Specifies how callers work with residency status descriptor resources through a client object.
 * Seven operations are each exposed four ways: payload only, payload inside ApiResponse via
 * WithHttpInfo, and asynchronous Task versions of both. The void operations (delete by id, create
 * and replace) surface ApiResponse<Object> in their WithHttpInfo forms. Extending IApiAccessor
 * makes its members part of this contract. The interface itself keeps no state and fixes no
 * sequence of calls.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers supply all 28 members. The synchronous block is followed by an asynchronous
    /// block in matching order, which is worth preserving when members are added.
    /// </summary>
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string; ifMatch is optional and null by default.
        /// </summary>
        void DeleteResidencyStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Each listing parameter is nullable and defaults to null, so
        /// DeletesResidencyStatusDescriptors() with no arguments compiles. The change-version range
        /// is typed long?, which admits values above int.MaxValue.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? residencyStatusDescriptorId filter absent from the delete and key-change
        /// listings, and returns RalvoBexResidencyStatusDescriptor items directly. Note that this
        /// filter is an int while the by-id calls key on a string.
        /// </summary>
        List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item lookup needs only the string id; ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the delete listing's six parameters but returns key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create call needs only the model. The replace call beneath it also requires the
        /// string id and accepts an optional ifMatch. Both return nothing in their plain form.
        /// </summary>
        void PostResidencyStatusDescriptor(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        void PutResidencyStatusDescriptor(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members match the synchronous ones one for one. Task replaces void, and
        /// Task&lt;T&gt; wraps each result, e.g. Task&lt;RalvoBexResidencyStatusDescriptor&gt; for
        /// GetResidencyStatusDescriptorsById.
        /// </summary>
        System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? residencyStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo(RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member mirrors PutResidencyStatusDescriptorWithHttpInfo, giving an awaitable
        /// ApiResponse&lt;Object&gt; for the replace operation.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
    }
}
