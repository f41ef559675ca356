/*
 * Declares the interactivity style descriptor operations of the client, in the same shape as
 * IIndicatorLevelDescriptorsApi and IInstitutionTelephoneNumberTypeDescriptorsApi. It has seven
 * operations, each offered as plain, WithHttpInfo, Async and AsyncWithHttpInfo calls. Reads accept
 * snapshotIdentifier and writes do not. The list and feed calls take nullable offset, limit,
 * change-version bounds and a totalCount flag, all defaulting to null. Implementers also take on
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementing class provides 28 methods here. The interface fixes only signatures, so
    /// paging limits and version semantics come from the implementation.
    /// </summary>
    public interface IInteractivityStyleDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes by string id, with ifMatch optional. The plain form returns void.
        /// </summary>
        void DeleteInteractivityStyleDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInteractivityStyleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed returns TrackedChanges entries of the Delete type, not full
        /// descriptors. All six of its arguments are optional.
        /// </summary>
        List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete> DeletesInteractivityStyleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists descriptors, with interactivityStyleDescriptorId as an optional int? filter placed
        /// before snapshotIdentifier. Because of that position, positional callers of this call and
        /// the feed calls see snapshotIdentifier at a different index.
        /// </summary>
        List<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by string id. The optional ifNoneMatch sits second and
        /// snapshotIdentifier third.
        /// </summary>
        RalvoBexInteractivityStyleDescriptor GetInteractivityStyleDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key change feed has the same parameter list as the deletions feed, and its element
        /// type is the KeyChange tracked change.
        /// </summary>
        List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange> KeyChangesInteractivityStyleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the model and returns void.
        /// </summary>
        void PostInteractivityStyleDescriptor(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        ApiResponse<Object> PostInteractivityStyleDescriptorWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Replace takes the string id, the model and an optional ifMatch.
        /// </summary>
        void PutInteractivityStyleDescriptor(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// The WithHttpInfo form returns ApiResponse&lt;Object&gt;, the only way this interface
        /// gives a replace caller a result value.
        /// </summary>
        ApiResponse<Object> PutInteractivityStyleDescriptorWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// The async versions follow the same order as the sync ones. Each keeps the parameters and
        /// defaults unchanged and wraps its result in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteInteractivityStyleDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInteractivityStyleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>>> DeletesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async listing keeps the int? id filter in the same position as the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInteractivityStyleDescriptor>>> GetInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interactivityStyleDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async get by id returns Task&lt;RalvoBexInteractivityStyleDescriptor&gt;, or the
        /// ApiResponse-wrapped task in the next form.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>>> KeyChangesInteractivityStyleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async create completes with a bare Task, so it carries no result value.
        /// </summary>
        System.Threading.Tasks.Task PostInteractivityStyleDescriptorAsync(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInteractivityStyleDescriptorAsyncWithHttpInfo(RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// The async replace has the argument order id, model, ifMatch, the same as its synchronous
        /// counterpart.
        /// </summary>
        System.Threading.Tasks.Task PutInteractivityStyleDescriptorAsync(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInteractivityStyleDescriptorAsyncWithHttpInfo(string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
    }
}
