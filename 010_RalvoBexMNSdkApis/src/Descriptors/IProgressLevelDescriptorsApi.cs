/*
 * Declares the operations a client offers for RalvoBexProgressLevelDescriptor records, with no
 * implementation. Each operation appears as a method returning the bare result and a WithHttpInfo
 * method wrapping that result in ApiResponse. Both forms are repeated as Async members returning
 * Task. The operations cover deleting by string id, creating from a model, replacing by id,
 * fetching one record, listing records, and listing TrackedChanges delete and key-change entries.
 * Only the id and model arguments are required; everything else defaults to null.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation carries that interface's members as well as
    /// these.
    /// </summary>
    public interface IProgressLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Gives the caller nothing back; the WithHttpInfo form with identical arguments returns
        /// ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteProgressLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProgressLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChanges delete entries rather than descriptor models. offset and limit are
        /// int?, minChangeVersion and maxChangeVersion are long?, and totalCount is bool?; all
        /// default to null, so DeletesProgressLevelDescriptors() with no arguments passes none.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorDelete> DeletesProgressLevelDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same list arguments plus progressLevelDescriptorId, an int? filter; the
        /// single-record methods use a string id instead, so the two cannot be passed
        /// interchangeably without conversion.
        /// </summary>
        List<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressLevelDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressLevelDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Optional ifNoneMatch here contrasts with ifMatch on delete and put; snapshotIdentifier
        /// is accepted by this lookup and the three list methods only.
        /// </summary>
        RalvoBexProgressLevelDescriptor GetProgressLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter list is identical to DeletesProgressLevelDescriptors, so the same paging
        /// values can drive both change lists.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange> KeyChangesProgressLevelDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone, without an id, ifMatch or snapshotIdentifier.
        /// </summary>
        void PostProgressLevelDescriptor(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        ApiResponse<object> PostProgressLevelDescriptorWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        /// <summary>
        /// Replacement needs both the string id and the model; ifMatch may be left null.
        /// </summary>
        void PutProgressLevelDescriptor(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgressLevelDescriptorWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members mirror the synchronous ones one for one, keeping names plus Async,
        /// parameters and defaults; void maps to Task, and T maps to Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgressLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgressLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Async WithHttpInfo members nest ApiResponse inside Task, so awaiting returns the wrapper
        /// around the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>>> DeletesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressLevelDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> GetProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressLevelDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>>> KeyChangesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgressLevelDescriptorAsync(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProgressLevelDescriptorAsyncWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        System.Threading.Tasks.Task PutProgressLevelDescriptorAsync(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutProgressLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
    }
}
