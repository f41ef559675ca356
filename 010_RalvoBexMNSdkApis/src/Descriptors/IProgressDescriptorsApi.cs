/*
 * Declares a contract for handling RalvoBexProgressDescriptor records. Every operation appears
 * twice: as a plain method, and as a WithHttpInfo method that returns the same payload inside
 * ApiResponse. Each such pair is repeated again as Task-returning Async members. The operations
 * remove or replace a record by string id, create one from a model, fetch one by id, list models,
 * and list two kinds of TrackedChanges entries. Arguments after the required id or model are
 * optional, and the signatures impose no call order.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementations must also satisfy IApiAccessor alongside the members declared below.
    /// </summary>
    public interface IProgressDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns no data; DeleteProgressDescriptorByIdWithHttpInfo takes the same arguments and
        /// yields an ApiResponse&lt;object&gt; for callers that need the response.
        /// </summary>
        void DeleteProgressDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProgressDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five paging and version arguments are nullable and default to null, so a bare call
        /// supplies none of them; the version bounds are long? while offset and limit are int?.
        /// Unlike GetProgressDescriptors, this list has no descriptor-id filter.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorDelete> DeletesProgressDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Adds progressDescriptorId, an int?, to the shared list arguments, whereas the
        /// single-record methods identify a record by a string id.
        /// </summary>
        List<RalvoBexProgressDescriptor> GetProgressDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where delete and put take ifMatch, both optional strings;
        /// snapshotIdentifier appears here and on the list methods but not on delete, post or put.
        /// </summary>
        RalvoBexProgressDescriptor GetProgressDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as DeletesProgressDescriptors but yields KeyChange entries, so code
        /// walking both lists can reuse one set of arguments.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorKeyChange> KeyChangesProgressDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch, unlike PutProgressDescriptor.
        /// </summary>
        void PostProgressDescriptor(RalvoBexProgressDescriptor progressDescriptor);
        ApiResponse<object> PostProgressDescriptorWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// id and the model are required; ifMatch is the only optional argument.
        /// </summary>
        void PutProgressDescriptor(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgressDescriptorWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async member matches a synchronous one in parameters and defaults; a void return
        /// becomes Task and every other return type T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgressDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting a WithHttpInfo async member yields the ApiResponse wrapper rather than the bare
        /// payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProgressDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>>> DeletesProgressDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgressDescriptor>>> GetProgressDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? progressDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgressDescriptor>> GetProgressDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>>> KeyChangesProgressDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgressDescriptorAsync(RalvoBexProgressDescriptor progressDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProgressDescriptorAsyncWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        System.Threading.Tasks.Task PutProgressDescriptorAsync(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutProgressDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
    }
}
