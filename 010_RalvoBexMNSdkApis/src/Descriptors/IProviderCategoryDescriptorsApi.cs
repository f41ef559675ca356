/*
 * Declares, without implementing them, the calls a client can make on
 * RalvoBexProviderCategoryDescriptor records. Every call has a plain form and a WithHttpInfo form
 * whose result is the same payload wrapped in ApiResponse. Both forms also appear as
 * Task-returning Async members. The calls delete or replace a record by string id, post a new
 * model, read one record or a filtered list, and read TrackedChanges delete and key-change lists.
 * Beyond the required id or model, every parameter is optional with a null default.
 */
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementation must satisfy IApiAccessor in addition to the members listed here.
    /// </summary>
    public interface IProviderCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Produces no result value; DeleteProviderCategoryDescriptorByIdWithHttpInfo, with the
        /// same arguments, returns ApiResponse&lt;object&gt; for callers who need it.
        /// </summary>
        void DeleteProviderCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProviderCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges delete entries. The five shared list arguments are nullable: int?
        /// offset and limit, long? minChangeVersion and maxChangeVersion, bool? totalCount.
        /// Omitting all of them leaves each null, and there is no descriptor-id filter here.
        /// </summary>
        List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete> DeletesProviderCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>> DeletesProviderCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Only this list accepts an id filter, providerCategoryDescriptorId, typed int? while the
        /// single-record methods take a string id.
        /// </summary>
        List<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? providerCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? providerCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Reads take an optional ifNoneMatch, whereas delete and put take ifMatch;
        /// snapshotIdentifier exists on this read and on the list methods, never on post, put or
        /// delete.
        /// </summary>
        RalvoBexProviderCategoryDescriptor GetProviderCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its exact parameter list with DeletesProviderCategoryDescriptors but returns
        /// KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange> KeyChangesProviderCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>> KeyChangesProviderCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Posting needs only the model; there is no id, ifMatch or snapshotIdentifier parameter.
        /// </summary>
        void PostProviderCategoryDescriptor(RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        ApiResponse<object> PostProviderCategoryDescriptorWithHttpInfo(RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        /// <summary>
        /// Both id and providerCategoryDescriptor must be given; ifMatch alone is optional.
        /// </summary>
        void PutProviderCategoryDescriptor(string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutProviderCategoryDescriptorWithHttpInfo(string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each synchronous member is repeated with an Async suffix and the same
        /// parameters and defaults; void becomes Task and any result type T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteProviderCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteProviderCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>> DeletesProviderCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting an async WithHttpInfo member gives the ApiResponse wrapper, not the bare list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorDelete>>> DeletesProviderCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? providerCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProviderCategoryDescriptor>>> GetProviderCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? providerCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProviderCategoryDescriptor> GetProviderCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProviderCategoryDescriptor>> GetProviderCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>> KeyChangesProviderCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProviderCategoryDescriptorKeyChange>>> KeyChangesProviderCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProviderCategoryDescriptorAsync(RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostProviderCategoryDescriptorAsyncWithHttpInfo(RalvoBexProviderCategoryDescriptor providerCategoryDescriptor);
        /// <summary>
        /// Like the synchronous PutProviderCategoryDescriptor, this needs the id and the model,
        /// while ifMatch may be omitted.
        /// </summary>
        System.Threading.Tasks.Task PutProviderCategoryDescriptorAsync(string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutProviderCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexProviderCategoryDescriptor providerCategoryDescriptor, string ifMatch = null);
    }
}
