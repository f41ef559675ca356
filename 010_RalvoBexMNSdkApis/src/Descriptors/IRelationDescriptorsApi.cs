using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for the relationDescriptors resource. Each operation has blocking and Task
    /// forms, each either body-only or, with WithHttpInfo, returning an ApiResponse. Any signature
    /// change must be made in all four variants.
    /// </summary>
    public interface IRelationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Task form of the delete by resource id. An ifMatch ETag from a prior GET makes the
        /// delete conditional on the resource being unchanged. When ifMatch is null, no condition
        /// is sent.
        /// </summary>
        System.Threading.Tasks.Task DeleteRelationDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Same delete, returning an ApiResponse of object, because there is no response body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRelationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads deletions by change version, using minChangeVersion and maxChangeVersion as
        /// bounds. Page with offset and limit, for example offset 0 then offset 25 with limit 25,
        /// until a short page comes back.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same deletion read, wrapped in an ApiResponse. Use it to read 'Total-Count' when
        /// totalCount is true.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>>> DeletesRelationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists descriptors, optionally filtered by relationDescriptorId or by a change-version
        /// window. Null arguments are not applied.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same listing, wrapped in an ApiResponse for header access.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRelationDescriptor>>> GetRelationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by resource id. A prior ETag passed as ifNoneMatch avoids
        /// resending an unchanged body. Reuse one snapshotIdentifier so reads stay consistent.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same by-id fetch, wrapped in an ApiResponse for the status and the ETag.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRelationDescriptor>> GetRelationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key-change events, which return the old and new key values. Paging and
        /// change-version bounds work as in the deletion read.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same key-change read, wrapped in an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>>> KeyChangesRelationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a descriptor, or updates one at a URL already agreed on. The server assigns the
        /// URL of a new resource.
        /// </summary>
        System.Threading.Tasks.Task PostRelationDescriptorAsync (RalvoBexRelationDescriptor relationDescriptor);
        /// <summary>
        /// Same POST, returning an ApiResponse of object for header access.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostRelationDescriptorAsyncWithHttpInfo (RalvoBexRelationDescriptor relationDescriptor);
        /// <summary>
        /// Updates the descriptor at the URL id, ignoring any id in the body. Passing ifMatch makes
        /// the update conditional on the resource being unchanged since the last GET.
        /// </summary>
        System.Threading.Tasks.Task PutRelationDescriptorAsync (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
        /// <summary>
        /// Same PUT, returning an ApiResponse of object.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutRelationDescriptorAsyncWithHttpInfo (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        void DeleteRelationDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteRelationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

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
        /// <returns>List&lt;TrackedChangesRalvoBexRelationDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexRelationDescriptorDelete> DeletesRelationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRelationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="relationDescriptorId">A unique number or alphanumeric code assigned to a specific relation. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>List&lt;RalvoBexRelationDescriptor&gt;</returns>
        List<RalvoBexRelationDescriptor> GetRelationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="relationDescriptorId">A unique number or alphanumeric code assigned to a specific relation. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexRelationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>RalvoBexRelationDescriptor</returns>
        RalvoBexRelationDescriptor GetRelationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of RalvoBexRelationDescriptor</returns>
        ApiResponse<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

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
        /// <returns>List&lt;TrackedChangesRalvoBexRelationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexRelationDescriptorKeyChange> KeyChangesRelationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexRelationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="relationDescriptor">The JSON representation of the “relationDescriptor” resource to be created or updated.</param>
        void PostRelationDescriptor (RalvoBexRelationDescriptor relationDescriptor);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="relationDescriptor">The JSON representation of the “relationDescriptor” resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostRelationDescriptorWithHttpInfo (RalvoBexRelationDescriptor relationDescriptor);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="relationDescriptor">The JSON representation of the “relationDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        void PutRelationDescriptor (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="relationDescriptor">The JSON representation of the “relationDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutRelationDescriptorWithHttpInfo (string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
    }
}
