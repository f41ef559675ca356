using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IContinuationOfServicesReasonDescriptorsApi : IApiAccessor
    {
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void DeleteContinuationOfServicesReasonDescriptorById (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteContinuationOfServicesReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete> DeletesContinuationOfServicesReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptorId">A unique numeric identifier assigned to ContinuationOfServicesReasonDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;RalvoBexContinuationOfServicesReasonDescriptor&gt;</returns>
        List<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptorId">A unique numeric identifier assigned to ContinuationOfServicesReasonDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexContinuationOfServicesReasonDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>RalvoBexContinuationOfServicesReasonDescriptor</returns>
        RalvoBexContinuationOfServicesReasonDescriptor GetContinuationOfServicesReasonDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexContinuationOfServicesReasonDescriptor</returns>
        ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange> KeyChangesContinuationOfServicesReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts the body alone. It has no string id, no ifMatch and no
        /// snapshotIdentifier, so no ETag condition can be attached through this signature. Among
        /// all the operations here, snapshotIdentifier is offered only on reads, never on create,
        /// update or delete. The blocking void form keeps nothing of the response. A caller that
        /// needs anything beyond whether the call completed must use a WithHttpInfo form, whose
        /// ApiResponse has object in place of a body. Update receives the string id and the body as
        /// separate arguments, and the signature does not require them to describe the same entry,
        /// so the caller must keep them consistent. ifMatch on update and delete is optional and
        /// null by default, in which case the request holds no version supplied by the caller.
        /// By-id reads take ifNoneMatch, a previously returned ETag, which serves to avoid
        /// re-sending an unchanged entry rather than to guard a write. Every void or
        /// object-returning write has a Task counterpart with the same parameters.
        /// </summary>
        void PostContinuationOfServicesReasonDescriptor (RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostContinuationOfServicesReasonDescriptorWithHttpInfo (RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void PutContinuationOfServicesReasonDescriptor (string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutContinuationOfServicesReasonDescriptorWithHttpInfo (string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteContinuationOfServicesReasonDescriptorByIdAsync (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteContinuationOfServicesReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>> DeletesContinuationOfServicesReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorDelete>>> DeletesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptorId">A unique numeric identifier assigned to ContinuationOfServicesReasonDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexContinuationOfServicesReasonDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptorId">A unique numeric identifier assigned to ContinuationOfServicesReasonDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexContinuationOfServicesReasonDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContinuationOfServicesReasonDescriptor>>> GetContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of RalvoBexContinuationOfServicesReasonDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexContinuationOfServicesReasonDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>> KeyChangesContinuationOfServicesReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContinuationOfServicesReasonDescriptorKeyChange>>> KeyChangesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostContinuationOfServicesReasonDescriptorAsync (RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostContinuationOfServicesReasonDescriptorAsyncWithHttpInfo (RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutContinuationOfServicesReasonDescriptorAsync (string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutContinuationOfServicesReasonDescriptorAsyncWithHttpInfo (string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
    }
}
