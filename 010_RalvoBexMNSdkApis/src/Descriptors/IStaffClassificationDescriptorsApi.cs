/*
 * Declares the contract for a client over staff classification descriptor records: delete by id,
 * list deleted records, list records, fetch one by id, list key changes, create and update. Each
 * of these seven operations comes in four shapes: a blocking call, a blocking call ending in
 * WithHttpInfo that returns an ApiResponse wrapper, and the same two as Async methods returning
 * Task. The list-style calls share nullable paging and change-version arguments that all default
 * to null, so a caller may omit every one of them.
 */
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must satisfy both contracts. Adding or
    /// reordering members here breaks every implementer. Defaults declared on these parameters are
    /// the ones applied when a call goes through an interface reference, whatever defaults the
    /// implementing class declares.
    /// </summary>
    public interface IStaffClassificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns nothing, so anything the call reports back is reachable only
        /// through the ApiResponse&lt;object&gt; of the WithHttpInfo variant below.
        /// </summary>
        void DeleteStaffClassificationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStaffClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexStaffClassificationDescriptorDelete> DeletesStaffClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffClassificationDescriptorDelete>> DeletesStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the six arguments of the deletes listing plus an int?
        /// staffClassificationDescriptorId filter placed before snapshotIdentifier, making it the
        /// only seven-parameter list call. A positional call that sets the snapshot identifier
        /// needs six values ahead of it, as in (null, null, null, null, null, null, "s"), while the
        /// other list calls take it sixth.
        /// </summary>
        List<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexStaffClassificationDescriptor GetStaffClassificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match DeletesStaffClassificationDescriptors exactly; only the element type of
        /// the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexStaffClassificationDescriptorKeyChange> KeyChangesStaffClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStaffClassificationDescriptorKeyChange>> KeyChangesStaffClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record, with no id and no ifMatch argument, unlike the update
        /// below.
        /// </summary>
        void PostStaffClassificationDescriptor(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        ApiResponse<object> PostStaffClassificationDescriptorWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        void PutStaffClassificationDescriptor(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        ApiResponse<object> PutStaffClassificationDescriptorWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        /// <summary>
        /// Each synchronous member is repeated from here as an Async method with identical
        /// parameters: void becomes Task and a result type T becomes Task&lt;T&gt;, so switching
        /// forms means changing the name and awaiting the result.
        /// </summary>
        System.Threading.Tasks.Task DeleteStaffClassificationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStaffClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffClassificationDescriptorDelete>> DeletesStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffClassificationDescriptorDelete>>> DeletesStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStaffClassificationDescriptor>>> GetStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? staffClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStaffClassificationDescriptor> GetStaffClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStaffClassificationDescriptor>> GetStaffClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStaffClassificationDescriptorKeyChange>> KeyChangesStaffClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStaffClassificationDescriptorKeyChange>>> KeyChangesStaffClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStaffClassificationDescriptorAsync(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStaffClassificationDescriptorAsyncWithHttpInfo(RalvoBexStaffClassificationDescriptor staffClassificationDescriptor);
        /// <summary>
        /// Async update keeps the synchronous order of id, record and optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStaffClassificationDescriptorAsync(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutStaffClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffClassificationDescriptor staffClassificationDescriptor, string ifMatch = null);
    }
}
