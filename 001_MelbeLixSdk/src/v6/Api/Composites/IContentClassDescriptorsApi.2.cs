using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IContentClassDescriptorsApi : IApiAccessor
    {
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void DeleteContentClassDescriptorById (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteContentClassDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexContentClassDescriptorDelete> DeletesContentClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="contentClassDescriptorId">A unique numeric identifier assigned to ContentClassDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        List<RalvoBexContentClassDescriptor> GetContentClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="contentClassDescriptorId">A unique numeric identifier assigned to ContentClassDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>RalvoBexContentClassDescriptor</returns>
        RalvoBexContentClassDescriptor GetContentClassDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexContentClassDescriptor</returns>
        ApiResponse<RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexContentClassDescriptorKeyChange> KeyChangesContentClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body. Unlike update and delete it has no string id and no ifMatch,
        /// so this signature cannot set an ETag precondition. Like update and delete, it also has
        /// no snapshotIdentifier, which appears only on the read operations. The blocking void form
        /// discards the response entirely. Anything the caller needs beyond success or failure is
        /// reachable only from the WithHttpInfo forms, whose ApiResponse carries an object in place
        /// of a body. Update passes the string id separately from the body, so the signature does
        /// not tie the two together, and the caller has to keep them pointing at the same entry.
        /// For update and delete, ifMatch defaults to null, so unless the caller supplies it the
        /// request holds no caller-known version to compare against. Reads by id use ifNoneMatch
        /// instead, which takes a previously returned ETag rather than guarding a write.
        /// </summary>
        void PostContentClassDescriptor (RalvoBexContentClassDescriptor contentClassDescriptor);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostContentClassDescriptorWithHttpInfo (RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void PutContentClassDescriptor (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutContentClassDescriptorWithHttpInfo (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteContentClassDescriptorByIdAsync (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteContentClassDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContentClassDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>>> DeletesContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="contentClassDescriptorId">A unique numeric identifier assigned to ContentClassDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexContentClassDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="contentClassDescriptorId">A unique numeric identifier assigned to ContentClassDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexContentClassDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContentClassDescriptor>>> GetContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? contentClassDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of RalvoBexContentClassDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexContentClassDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexContentClassDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>>> KeyChangesContentClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostContentClassDescriptorAsync (RalvoBexContentClassDescriptor contentClassDescriptor);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostContentClassDescriptorAsyncWithHttpInfo (RalvoBexContentClassDescriptor contentClassDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutContentClassDescriptorAsync (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutContentClassDescriptorAsyncWithHttpInfo (string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
    }
}
