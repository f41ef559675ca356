using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface ICostRateDescriptorsApi : IApiAccessor
    {
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void DeleteCostRateDescriptorById (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCostRateDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCostRateDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexCostRateDescriptorDelete> DeletesCostRateDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCostRateDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="costRateDescriptorId">A unique numeric identifier assigned to CostRateDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;RalvoBexCostRateDescriptor&gt;</returns>
        List<RalvoBexCostRateDescriptor> GetCostRateDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="costRateDescriptorId">A unique numeric identifier assigned to CostRateDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCostRateDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>RalvoBexCostRateDescriptor</returns>
        RalvoBexCostRateDescriptor GetCostRateDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexCostRateDescriptor</returns>
        ApiResponse<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCostRateDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCostRateDescriptorKeyChange> KeyChangesCostRateDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCostRateDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the body, with no string id, no ifMatch and no snapshotIdentifier. No
        /// ETag condition can be expressed through it, and snapshotIdentifier exists only on the
        /// read operations. The blocking void form returns nothing from the response. Callers that
        /// need more than completion must use a WithHttpInfo form, whose ApiResponse holds object
        /// where a body would be. Update passes the string id apart from the body, and nothing in
        /// the signature makes them refer to the same entry, so the caller keeps them aligned.
        /// ifMatch on update and delete defaults to null, leaving the request without a
        /// caller-supplied version unless one is passed. Reads by id use ifNoneMatch instead,
        /// carrying a previously returned ETag to avoid fetching an unchanged entry again. Each
        /// write has a Task counterpart with an identical parameter list.
        /// </summary>
        void PostCostRateDescriptor (RalvoBexCostRateDescriptor costRateDescriptor);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCostRateDescriptorWithHttpInfo (RalvoBexCostRateDescriptor costRateDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        void PutCostRateDescriptor (string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCostRateDescriptorWithHttpInfo (string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCostRateDescriptorByIdAsync (string id, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCostRateDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorDelete>> DeletesCostRateDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCostRateDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorDelete>>> DeletesCostRateDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="costRateDescriptorId">A unique numeric identifier assigned to CostRateDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCostRateDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="costRateDescriptorId">A unique numeric identifier assigned to CostRateDescriptor. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCostRateDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of RalvoBexCostRateDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCostRateDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCostRateDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>> KeyChangesCostRateDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If this parameter is not specified, the total number of items will not be returned. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier which was sent as request header during snapshot creation. This needs to be passed for getting changed data after snapshot was used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCostRateDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCostRateDescriptorKeyChange>>> KeyChangesCostRateDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCostRateDescriptorAsync (RalvoBexCostRateDescriptor costRateDescriptor);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCostRateDescriptorAsyncWithHttpInfo (RalvoBexCostRateDescriptor costRateDescriptor);
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCostRateDescriptorAsync (string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version is different (optional).</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCostRateDescriptorAsyncWithHttpInfo (string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
    }
}
