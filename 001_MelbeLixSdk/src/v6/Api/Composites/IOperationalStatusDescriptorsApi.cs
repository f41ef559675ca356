/*
 * Declares the client contract for operational status descriptor records: a paged list read, a
 * single read by id, create with Post, replace with Put by id, delete by id, and two
 * tracked-change feeds listing deletions and key changes. Each of the seven operations comes in
 * four shapes. There is a plain synchronous call and a synchronous WithHttpInfo call that returns
 * an ApiResponse wrapper, plus awaitable Async and AsyncWithHttpInfo forms that take the same
 * parameters. The interface holds no state and imposes no order of calls.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must satisfy both contracts; adding or
    /// changing a member here breaks every implementer and test double until they are updated.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns nothing, while its WithHttpInfo sibling returns
        /// ApiResponse&lt;Object&gt;. Use the sibling when the caller needs the response wrapper.
        /// ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteOperationalStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOperationalStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Optional parameters bind by position in declaration order.
        /// DeletesOperationalStatusDescriptors(0, 50) sets offset 0 and limit 50 and leaves the
        /// change-version window, totalCount and snapshotIdentifier null, so pass later ones by
        /// name. The change versions are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalStatusDescriptorDelete> DeletesOperationalStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalStatusDescriptorDelete>> DeletesOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same paging and change-version parameters as the deletes feed, plus an int?
        /// operationalStatusDescriptorId placed before snapshotIdentifier. A positional call that
        /// reaches snapshotIdentifier must fill that slot first.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Requires the id as a string, takes optional ifNoneMatch and snapshotIdentifier, and
        /// returns one model rather than a list.
        /// </summary>
        RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the parameter list of the deletes feed but yields key-change entries, so a
        /// caller reading both feeds can pass the same arguments to each.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange> KeyChangesOperationalStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>> KeyChangesOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch; Put below needs the id as its first
        /// argument.
        /// </summary>
        void PostOperationalStatusDescriptor(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        ApiResponse<Object> PostOperationalStatusDescriptorWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        void PutOperationalStatusDescriptor(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOperationalStatusDescriptorWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async forms mirror the synchronous members one for one, returning Task
        /// where the sync form is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteOperationalStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalStatusDescriptorDelete>> DeletesOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalStatusDescriptorDelete>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>> KeyChangesOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalStatusDescriptorKeyChange>>> KeyChangesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOperationalStatusDescriptorAsync(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOperationalStatusDescriptorAsyncWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// Through this interface, C# takes default values of optional parameters from these
        /// declarations, not from the implementing class, because defaults bind at compile time to
        /// the static type.
        /// </summary>
        System.Threading.Tasks.Task PutOperationalStatusDescriptorAsync(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOperationalStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
    }
}
