using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for the recognitionTypeDescriptors resource. Each operation comes in a
    /// blocking form and a Task form, each returning either the body alone or, with WithHttpInfo,
    /// an ApiResponse. All four variants must be kept in step when a parameter is added or removed.
    /// </summary>
    public interface IRecognitionTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Task form of the delete by resource id. When given, ifMatch should be the ETag from a
        /// prior GET, so the delete fails if the resource changed in the meantime. When null, the
        /// delete carries no such condition.
        /// </summary>
        System.Threading.Tasks.Task DeleteRecognitionTypeDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning an ApiResponse of object, because a delete has no response body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRecognitionTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads deletions by change version. Advance minChangeVersion past the last version
        /// already processed, and page with offset and limit. For example, offset 0 with limit 25,
        /// then offset 25, until a short page is returned.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRecognitionTypeDescriptorDelete>> DeletesRecognitionTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same deletion read, wrapped in an ApiResponse. This form is needed to read the
        /// 'Total-Count' header when totalCount is true.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRecognitionTypeDescriptorDelete>>> DeletesRecognitionTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists descriptors, optionally filtered by recognitionTypeDescriptorId or by a
        /// change-version window. Any argument left null is not applied to the request.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexRecognitionTypeDescriptor>> GetRecognitionTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? recognitionTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same listing as the line above, wrapped in an ApiResponse for header access.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRecognitionTypeDescriptor>>> GetRecognitionTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? recognitionTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by resource id. Passing a prior ETag as ifNoneMatch avoids
        /// resending an unchanged body. Reuse one snapshotIdentifier across calls to keep reads
        /// consistent.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexRecognitionTypeDescriptor> GetRecognitionTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same by-id fetch, wrapped in an ApiResponse so the status and the ETag can be inspected.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRecognitionTypeDescriptor>> GetRecognitionTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key-change events, returning the old and new key values together. Paging and
        /// change-version bounds match the deletion read above.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange>> KeyChangesRecognitionTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same key-change read, wrapped in an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange>>> KeyChangesRecognitionTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a descriptor, or updates one at a URL the client and server already agree on.
        /// The server assigns the URL of a new resource.
        /// </summary>
        System.Threading.Tasks.Task PostRecognitionTypeDescriptorAsync (RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor);
        /// <summary>
        /// Same POST, returning an ApiResponse of object so the response headers can be read.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostRecognitionTypeDescriptorAsyncWithHttpInfo (RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor);
        /// <summary>
        /// Updates the descriptor at the URL id. Any id in the body is ignored. Passing ifMatch
        /// makes the update conditional on the resource being unchanged since the last GET.
        /// </summary>
        System.Threading.Tasks.Task PutRecognitionTypeDescriptorAsync (string id, RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Same PUT, returning an ApiResponse of object.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutRecognitionTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        void DeleteRecognitionTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteRecognitionTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The new “changeVersion” and “id” values will be returned for any deletes.  Use the “id” value to do a GET using the resource’s end point to determine if available.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only deleted resources created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only deleted resources created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRecognitionTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexRecognitionTypeDescriptorDelete> DeletesRecognitionTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The new “changeVersion” and “id” values will be returned for any deletes.  Use the “id” value to do a GET using the resource’s end point to determine if available.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only deleted resources created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only deleted resources created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRecognitionTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRecognitionTypeDescriptorDelete>> DeletesRecognitionTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="recognitionTypeDescriptorId">A unique number or alphanumeric code assigned to a recognition type. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>List&lt;RalvoBexRecognitionTypeDescriptor&gt;</returns>
        List<RalvoBexRecognitionTypeDescriptor> GetRecognitionTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? recognitionTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="recognitionTypeDescriptorId">A unique number or alphanumeric code assigned to a recognition type. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexRecognitionTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexRecognitionTypeDescriptor>> GetRecognitionTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? recognitionTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>RalvoBexRecognitionTypeDescriptor</returns>
        RalvoBexRecognitionTypeDescriptor GetRecognitionTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of RalvoBexRecognitionTypeDescriptor</returns>
        ApiResponse<RalvoBexRecognitionTypeDescriptor> GetRecognitionTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The new key values from KeyChange events will be returned.  The old key values will be provided.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only deleted resources created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only deleted resources created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange> KeyChangesRecognitionTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The new key values from KeyChange events will be returned.  The old key values will be provided.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only deleted resources created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only deleted resources created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRecognitionTypeDescriptorKeyChange>> KeyChangesRecognitionTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="recognitionTypeDescriptor">The JSON representation of the “recognitionTypeDescriptor” resource to be created or updated.</param>
        void PostRecognitionTypeDescriptor (RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="recognitionTypeDescriptor">The JSON representation of the “recognitionTypeDescriptor” resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostRecognitionTypeDescriptorWithHttpInfo (RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="recognitionTypeDescriptor">The JSON representation of the “recognitionTypeDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        void PutRecognitionTypeDescriptor (string id, RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="recognitionTypeDescriptor">The JSON representation of the “recognitionTypeDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutRecognitionTypeDescriptorWithHttpInfo (string id, RalvoBexRecognitionTypeDescriptor recognitionTypeDescriptor, string ifMatch = null);
    }
}
