/*
 * Declares the contract for reading, creating, replacing and deleting
 * RalvoBexPrimaryLearningDeviceAccessDescriptor records, and for reading their tracked deletions
 * and key changes. Each of the seven operations appears four times: a synchronous call that
 * returns the payload or nothing, a synchronous WithHttpInfo call that wraps the same payload in
 * ApiResponse, and an async Task version of each. The collection reads share one set of optional
 * paging and change-version arguments. The single-record calls take a string id, some with an
 * optional conditional value. The interface declares no shared state and no required call order.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that base contract as well as the 28
    /// members declared here.
    /// </summary>
    public interface IPrimaryLearningDeviceAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id as a string, and ifMatch defaults to null so callers may leave it
        /// out. It returns nothing, so response details are available only through the WithHttpInfo
        /// variant.
        /// </summary>
        void DeletePrimaryLearningDeviceAccessDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete, but returns ApiResponse&lt;Object&gt;
        /// because there is no typed payload.
        /// </summary>
        ApiResponse<Object> DeletePrimaryLearningDeviceAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists tracked deletions rather than live records. Every argument is nullable and
        /// defaults to null, so a caller may supply none of them. Offset and limit are int? while
        /// the change-version bounds are long?.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete> DeletesPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>> DeletesPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as the tracked-change lists plus an optional int? id filter
        /// before snapshotIdentifier. The filter is an int, while the by-id calls take a string id,
        /// so the two cannot be passed to each other unconverted.
        /// </summary>
        List<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by string id. ifNoneMatch and snapshotIdentifier are optional and
        /// null by default.
        /// </summary>
        RalvoBexPrimaryLearningDeviceAccessDescriptor GetPrimaryLearningDeviceAccessDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change entries and takes exactly the parameter list of the tracked deletions
        /// above, so one set of paging and version arguments can drive both calls.
        /// </summary>
        List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange> KeyChangesPrimaryLearningDeviceAccessDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record body and no id, unlike the replace call below, and returns
        /// nothing.
        /// </summary>
        void PostPrimaryLearningDeviceAccessDescriptor(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        ApiResponse<Object> PostPrimaryLearningDeviceAccessDescriptorWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        /// <summary>
        /// Replacing needs both the string id and the full record body. ifMatch is the only
        /// optional argument.
        /// </summary>
        void PutPrimaryLearningDeviceAccessDescriptor(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPrimaryLearningDeviceAccessDescriptorWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones one for one, with the same parameter lists
        /// and defaults. A void result becomes Task and a payload T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePrimaryLearningDeviceAccessDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePrimaryLearningDeviceAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>> DeletesPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorDelete>>> DeletesPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the argument order of the synchronous list read, so positional callers can switch
        /// to the async form without reordering.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPrimaryLearningDeviceAccessDescriptor>>> GetPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? primaryLearningDeviceAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPrimaryLearningDeviceAccessDescriptor> GetPrimaryLearningDeviceAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPrimaryLearningDeviceAccessDescriptor>> GetPrimaryLearningDeviceAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>> KeyChangesPrimaryLearningDeviceAccessDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPrimaryLearningDeviceAccessDescriptorKeyChange>>> KeyChangesPrimaryLearningDeviceAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPrimaryLearningDeviceAccessDescriptorAsync(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor);
        /// <summary>
        /// The async replace also keeps ifMatch last and optional, as the synchronous form does.
        /// </summary>
        System.Threading.Tasks.Task PutPrimaryLearningDeviceAccessDescriptorAsync(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPrimaryLearningDeviceAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexPrimaryLearningDeviceAccessDescriptor primaryLearningDeviceAccessDescriptor, string ifMatch = null);
    }
}
