/*
 * Declares the client operations for the citizenship status descriptor resource, covering create,
 * replace, delete, single and paged reads, and deletion and key-change feeds. Each operation
 * appears as a payload-only call and as a WithHttpInfo call returning ApiResponse. Each of those
 * comes in a blocking and a Task-returning version, and all four forms of one operation take
 * identical arguments.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Also carries the IApiAccessor members, so an implementation must provide those alongside the
    /// citizenship status calls.
    /// </summary>
    public interface ICitizenshipStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The required string id names the record to remove, and ifMatch defaults to null when
        /// left out.
        /// </summary>
        void DeleteCitizenshipStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCitizenshipStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete entries rather than
        /// descriptor models. The six nullable arguments let a caller pass, for example, only
        /// offset and limit by name and leave the version bounds null.
        /// </summary>
        List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete> DeletesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> DeletesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the two feed listings only by the int? citizenshipStatusDescriptorId
        /// filter, which sits just before snapshotIdentifier. Callers passing snapshotIdentifier
        /// positionally must therefore supply a value or null for the filter first.
        /// </summary>
        List<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single-record read keyed by a string id. Both ifNoneMatch and snapshotIdentifier
        /// default to null.
        /// </summary>
        RalvoBexCitizenshipStatusDescriptor GetCitizenshipStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional arguments as the deletion feed, but the items are key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange> KeyChangesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> KeyChangesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id parameter, so the model is the only input; the void form gives the
        /// caller no response data.
        /// </summary>
        void PostCitizenshipStatusDescriptor(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
        ApiResponse<Object> PostCitizenshipStatusDescriptorWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
        /// <summary>
        /// Replace requires the string id and the model together, and only ifMatch is optional.
        /// </summary>
        void PutCitizenshipStatusDescriptor(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCitizenshipStatusDescriptorWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous delete: returns a bare Task, so awaiting it signals completion only.
        /// </summary>
        System.Threading.Tasks.Task DeleteCitizenshipStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCitizenshipStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>> DeletesCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorDelete>>> DeletesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>> GetCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same model type that the blocking
        /// GetCitizenshipStatusDescriptorsById returns.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>> KeyChangesCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCitizenshipStatusDescriptorKeyChange>>> KeyChangesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCitizenshipStatusDescriptorAsync(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCitizenshipStatusDescriptorAsyncWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
        System.Threading.Tasks.Task PutCitizenshipStatusDescriptorAsync(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the four replace forms. Its Task&lt;ApiResponse&lt;Object&gt;&gt; result gives
        /// an async caller the same response wrapper as the synchronous WithHttpInfo call.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCitizenshipStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
    }
}
