/*
 * Declares the client-side contract for credit type descriptor resources: list, single fetch by
 * id, create, replace, delete, plus feeds of deleted records and key changes. Each operation is
 * offered four ways: synchronous bare result, synchronous WithHttpInfo wrapped in ApiResponse, and
 * Task-returning asynchronous versions of both. The interface stores nothing, so callers pass
 * paging offset and limit, change-version bounds and snapshot identifiers with each call.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// A class implementing this must provide all 28 declared members and the members of
    /// IApiAccessor. Synchronous and asynchronous members pair up one to one with identical
    /// parameter lists.
    /// </summary>
    public interface ICreditTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes by string id with an optional ifMatch that is null unless supplied. This void
        /// form hands back no response data.
        /// </summary>
        void DeleteCreditTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;object&gt; since the delete has no result model of its own.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records for credit type descriptors. All arguments default to null; in
        /// particular, an omitted totalCount is null, not false.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorDelete> DeletesCreditTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// The list query appends an int? creditTypeDescriptorId filter to the shared paging and
        /// version arguments. That numeric filter is distinct from the string id used by the ById,
        /// Put and Delete members.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditTypeDescriptorId = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditTypeDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. ifNoneMatch and snapshotIdentifier are
        /// optional and default to null.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the identical argument list of the deletes feed and returns KeyChange records
        /// instead.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorKeyChange> KeyChangesCreditTypeDescriptors(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the descriptor body alone, with no id or ifMatch parameter.
        /// </summary>
        void PostCreditTypeDescriptor(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostCreditTypeDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        /// <summary>
        /// Replace receives the id separately from the body, then an optional ifMatch. The
        /// signature does not link the id to any value inside the body.
        /// </summary>
        void PutCreditTypeDescriptor(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutCreditTypeDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous forms start here and follow the synchronous order. Result-less operations
        /// return Task, and value-returning ones return Task&lt;T&gt; with the same defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorDelete>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// The creditTypeDescriptorId filter sits in the same position as in the synchronous list
        /// call, so positional calls translate directly.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, System.Nullable<int> creditTypeDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six optional arguments as the synchronous key-change feed, wrapped in a Task.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsAsync(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Descriptors.TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>>> KeyChangesCreditTypeDescriptorsAsyncWithHttpInfo(System.Nullable<int> offset = default, System.Nullable<int> limit = default, System.Nullable<long> minChangeVersion = default, System.Nullable<long> maxChangeVersion = default, System.Nullable<bool> totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostCreditTypeDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        /// <summary>
        /// Asynchronous replace keeping the id, body, ifMatch order and returning a Task without a
        /// value.
        /// </summary>
        System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Descriptors.RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
    }
}
