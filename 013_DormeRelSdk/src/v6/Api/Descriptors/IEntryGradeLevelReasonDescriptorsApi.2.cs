using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors;

public interface IEntryGradeLevelReasonDescriptorsApi : IApiAccessor
{
    #region Synchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void DeleteEntryGradeLevelReasonDescriptorById(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete> DeletesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="entryGradeLevelReasonDescriptorId">A surrogate key used to uniquely identify a EntryGradeLevelReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>List&lt;RalvoBexEntryGradeLevelReasonDescriptor&gt;</returns>
    List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="entryGradeLevelReasonDescriptorId">A surrogate key used to uniquely identify a EntryGradeLevelReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexEntryGradeLevelReasonDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>RalvoBexEntryGradeLevelReasonDescriptor</returns>
    RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of RalvoBexEntryGradeLevelReasonDescriptor</returns>
    ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange> KeyChangesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be created or updated.</param>
    void PostEntryGradeLevelReasonDescriptor(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PostEntryGradeLevelReasonDescriptorWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void PutEntryGradeLevelReasonDescriptor(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PutEntryGradeLevelReasonDescriptorWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    #endregion Synchronous Operations

    #region Asynchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task DeleteEntryGradeLevelReasonDescriptorByIdAsync(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete&gt;</returns>
    Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>> DeletesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="entryGradeLevelReasonDescriptorId">A surrogate key used to uniquely identify a EntryGradeLevelReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexEntryGradeLevelReasonDescriptor&gt;</returns>
    Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="entryGradeLevelReasonDescriptorId">A surrogate key used to uniquely identify a EntryGradeLevelReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexEntryGradeLevelReasonDescriptor&gt;)</returns>
    Task<ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of RalvoBexEntryGradeLevelReasonDescriptor</returns>
    Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexEntryGradeLevelReasonDescriptor)</returns>
    Task<ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange&gt;</returns>
    Task<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>> KeyChangesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange>>> KeyChangesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    Task PostEntryGradeLevelReasonDescriptorAsync(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task PutEntryGradeLevelReasonDescriptorAsync(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="entryGradeLevelReasonDescriptor">The JSON representation of the EntryGradeLevelReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
}
