using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for the reasonNotTestedDescriptors resource. Each operation comes in four
    /// forms: blocking or Task-returning, and each of those either returning just the body or, with
    /// the WithHttpInfo suffix, an ApiResponse that also carries the response details. Keep all
    /// four in step when a parameter is added or removed, since callers may use any of them.
    /// </summary>
    public interface IReasonNotTestedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Task form of DeleteReasonNotTestedDescriptorById. The id names the resource in the URL.
        /// When ifMatch is given, it should be the ETag from a prior GET so the server can refuse
        /// the delete if the resource changed since then. When ifMatch is left null, the delete
        /// carries no such condition.
        /// </summary>
        System.Threading.Tasks.Task DeleteReasonNotTestedDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Same delete as the line above, but the result is an ApiResponse of object, because a
        /// delete returns no body. Use this form when the caller needs the response details rather
        /// than just completion.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteReasonNotTestedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Reads deletions ordered by change version. The usual loop passes the last change version
        /// already processed as minChangeVersion, then pages with offset and limit. For example,
        /// offset 0 with limit 25, then offset 25 with limit 25, until a page comes back with fewer
        /// than 25 items. An id returned here may be fetched with a GET to see whether the resource
        /// still exists.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReasonNotTestedDescriptorDelete>> DeletesReasonNotTestedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same deletion read as the line above, wrapped in an ApiResponse. Ask for totalCount =
        /// true and use this form to read the 'Total-Count' response header, since the plain form
        /// returns only the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReasonNotTestedDescriptorDelete>>> DeletesReasonNotTestedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lists descriptors, optionally filtered by reasonNotTestedDescriptorId or by a
        /// change-version window. All parameters are nullable. Any left null are simply not
        /// applied, so a call with no arguments lists from the start using the server's default
        /// page size.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexReasonNotTestedDescriptor>> GetReasonNotTestedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonNotTestedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same listing as the line above, wrapped in an ApiResponse so the headers can be read,
        /// including 'Total-Count' when totalCount is true.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReasonNotTestedDescriptor>>> GetReasonNotTestedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonNotTestedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one descriptor by its resource id. Passing the last known ETag as ifNoneMatch
        /// lets the server skip sending an unchanged body. The same snapshotIdentifier should be
        /// reused across calls so that every page is read from one consistent snapshot.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexReasonNotTestedDescriptor> GetReasonNotTestedDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same by-id fetch, wrapped in an ApiResponse. Use this form when the caller needs to see
        /// the status or the new ETag, for example to tell an unchanged resource apart from a fresh
        /// body.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReasonNotTestedDescriptor>> GetReasonNotTestedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads key-change events, in which the old key values and the new key values are returned
        /// together. Paging and change-version bounds work as in the deletion read above, so a sync
        /// should advance minChangeVersion the same way for both feeds.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange>> KeyChangesReasonNotTestedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same key-change read as the line above, wrapped in an ApiResponse for access to the
        /// headers.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange>>> KeyChangesReasonNotTestedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates a descriptor, or updates one whose URL the client and server already agree on.
        /// The server assigns the URL of a newly created resource, so the body needs no id.
        /// </summary>
        System.Threading.Tasks.Task PostReasonNotTestedDescriptorAsync (RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor);
        /// <summary>
        /// Same POST, returning an ApiResponse of object. Use this form to read the response
        /// headers, which is where the location assigned by the server would be found.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostReasonNotTestedDescriptorAsyncWithHttpInfo (RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor);
        /// <summary>
        /// Updates the descriptor named by id. Any id inside the body is ignored, so the URL id
        /// alone picks the target. Passing ifMatch makes the update conditional on the resource
        /// being unchanged since the last GET.
        /// </summary>
        System.Threading.Tasks.Task PutReasonNotTestedDescriptorAsync (string id, RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor, string ifMatch = null);
        /// <summary>
        /// Same PUT, returning an ApiResponse of object so the status and headers can be checked.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutReasonNotTestedDescriptorAsyncWithHttpInfo (string id, RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        void DeleteReasonNotTestedDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteReasonNotTestedDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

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
        /// <returns>List&lt;TrackedChangesRalvoBexReasonNotTestedDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexReasonNotTestedDescriptorDelete> DeletesReasonNotTestedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexReasonNotTestedDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexReasonNotTestedDescriptorDelete>> DeletesReasonNotTestedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="reasonNotTestedDescriptorId">A unique number or alphanumeric code assigned to a reason not tested. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>List&lt;RalvoBexReasonNotTestedDescriptor&gt;</returns>
        List<RalvoBexReasonNotTestedDescriptor> GetReasonNotTestedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonNotTestedDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions.  Only resource items created after the minChangeVersion value will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions.  Only resource items created before the maxChangeVersion value will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="reasonNotTestedDescriptorId">A unique number or alphanumeric code assigned to a reason not tested. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexReasonNotTestedDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexReasonNotTestedDescriptor>> GetReasonNotTestedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reasonNotTestedDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>RalvoBexReasonNotTestedDescriptor</returns>
        RalvoBexReasonNotTestedDescriptor GetReasonNotTestedDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The GET operation (by ID) retrieves a resource.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">The unique identifier for the snapshout returned by the sever. (optional)</param>
        /// <returns>ApiResponse of RalvoBexReasonNotTestedDescriptor</returns>
        ApiResponse<RalvoBexReasonNotTestedDescriptor> GetReasonNotTestedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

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
        /// <returns>List&lt;TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange> KeyChangesReasonNotTestedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexReasonNotTestedDescriptorKeyChange>> KeyChangesReasonNotTestedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reasonNotTestedDescriptor">The JSON representation of the “reasonNotTestedDescriptor” resource to be created or updated.</param>
        void PostReasonNotTestedDescriptor (RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor);

        /// <summary>
        /// The POST operation can be used to create a new resource in which the server assigns the URL.  Additionally, POST can be used to update resources where the client and server have previously agreed upon a URL.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="reasonNotTestedDescriptor">The JSON representation of the “reasonNotTestedDescriptor” resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostReasonNotTestedDescriptorWithHttpInfo (RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reasonNotTestedDescriptor">The JSON representation of the “reasonNotTestedDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        void PutReasonNotTestedDescriptor (string id, RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor, string ifMatch = null);

        /// <summary>
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (“id”) is provided in the JSON body, it will be ignored.  The server will use the URL to find the resource to update.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="reasonNotTestedDescriptor">The JSON representation of the “reasonNotTestedDescriptor” resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource that has changed since the last GET operation. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutReasonNotTestedDescriptorWithHttpInfo (string id, RalvoBexReasonNotTestedDescriptor reasonNotTestedDescriptor, string ifMatch = null);
    }
}
