using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors;

public interface IEntryTypeDescriptorsApi : IApiAccessor
{
    #region Synchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void DeleteEntryTypeDescriptorById(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> DeleteEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    /// <remarks>
    /// Retrieves deleted resources based on change version.  The **Key Changes API** is normally used first, to retrieve lightweight URI references to resources that have changed.  When a new or updated resource URI is not returned by the **Key Changes API**, it can be assumed to be unchanged since the last request.  When a deleted resource is not returned by the **Key Changes API**, it can be assumed that a resource has not been deleted **and** it has never existed in the dataset or is no longer visible to the caller.  Due to these two constraints, it is recommended that the **Deletes API** be used to build and maintain an audit datastore.  Please note that an error will be returned if the `Offset` query string parameter value falls outside of the tracking window.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexEntryTypeDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexEntryTypeDescriptorDelete> DeletesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves deleted resources based on change version.  The **Key Changes API** is normally used first, to retrieve lightweight URI references to resources that have changed.  When a new or updated resource URI is not returned by the **Key Changes API**, it can be assumed to be unchanged since the last request.  When a deleted resource is not returned by the **Key Changes API**, it can be assumed that a resource has not been deleted **and** it has never existed in the dataset or is no longer visible to the caller.  Due to these two constraints, it is recommended that the **Deletes API** be used to build and maintain an audit datastore.  Please note that an error will be returned if the `Offset` query string parameter value falls outside of the tracking window.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEntryTypeDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="entryTypeDescriptorId">A surrogate key used to uniquely identify a EntryTypeDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>List&lt;RalvoBexEntryTypeDescriptor&gt;</returns>
    List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="entryTypeDescriptorId">A surrogate key used to uniquely identify a EntryTypeDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexEntryTypeDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>RalvoBexEntryTypeDescriptor</returns>
    RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of RalvoBexEntryTypeDescriptor</returns>
    ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves deleted resource identifiers based on change version.  The **Key Changes API** is normally used first, to retrieve lightweight URI references to resources that have changed.  When a new or updated resource URI is not returned by the **Key Changes API**, it can be assumed to be unchanged since the last request.  When a deleted resource is not returned by the **Key Changes API**, it can be assumed that a resource has not been deleted **and** it has never existed in the dataset or is no longer visible to the caller.  Due to these two constraints, it is recommended that the **Deletes API** be used to build and maintain an audit datastore.  Please note that an error will be returned if the `Offset` query string parameter value falls outside of the tracking window.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>List&lt;TrackedChangesRalvoBexEntryTypeDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange> KeyChangesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves deleted resource identifiers based on change version.  The **Key Changes API** is normally used first, to retrieve lightweight URI references to resources that have changed.  When a new or updated resource URI is not returned by the **Key Changes API**, it can be assumed to be unchanged since the last request.  When a deleted resource is not returned by the **Key Changes API**, it can be assumed that a resource has not been deleted **and** it has never existed in the dataset or is no longer visible to the caller.  Due to these two constraints, it is recommended that the **Deletes API** be used to build and maintain an audit datastore.  Please note that an error will be returned if the `Offset` query string parameter value falls outside of the tracking window.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEntryTypeDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be created or updated.</param>
    void PostEntryTypeDescriptor(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PostEntryTypeDescriptorWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void PutEntryTypeDescriptor(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PutEntryTypeDescriptorWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    #endregion Synchronous Operations

    #region Asynchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task DeleteEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <remarks>
    /// Retrieves deleted resources based on change version.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEntryTypeDescriptorDelete&gt;</returns>
    Task<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>> DeletesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves deleted resources based on change version.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEntryTypeDescriptorDelete&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorDelete>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="entryTypeDescriptorId">A surrogate key used to uniquely identify a EntryTypeDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexEntryTypeDescriptor&gt;</returns>
    Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="entryTypeDescriptorId">A surrogate key used to uniquely identify a EntryTypeDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexEntryTypeDescriptor&gt;)</returns>
    Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of RalvoBexEntryTypeDescriptor</returns>
    Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexEntryTypeDescriptor)</returns>
    Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves resource key changes based on change version.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEntryTypeDescriptorKeyChange&gt;</returns>
    Task<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>> KeyChangesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves resource key changes based on change version.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEntryTypeDescriptorKeyChange&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEntryTypeDescriptorKeyChange>>> KeyChangesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    Task PostEntryTypeDescriptorAsync(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PostEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task PutEntryTypeDescriptorAsync(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryTypeDescriptor">The JSON representation of the EntryTypeDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PutEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
}
