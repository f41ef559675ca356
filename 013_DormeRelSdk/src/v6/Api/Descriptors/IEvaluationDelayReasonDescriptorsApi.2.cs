using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors;

public interface IEvaluationDelayReasonDescriptorsApi : IApiAccessor
{
    #region Synchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void DeleteEvaluationDelayReasonDescriptorById(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> DeleteEvaluationDelayReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
    List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete> DeletesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="evaluationDelayReasonDescriptorId">A surrogate key used to uniquely identify a EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
    List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response.  If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
    /// <param name="evaluationDelayReasonDescriptorId">A surrogate key used to uniquely identify a EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
    ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
    RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor GetEvaluationDelayReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>ApiResponse of RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
    ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange> KeyChangesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be created or updated.</param>
    void PostEvaluationDelayReasonDescriptor(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.  The resource supplied to this operation does not need to include the *id*.  If the resource exists (as matched by the natural key), the resource will be updated.  If the resource does not exist, it will be created.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be created or updated.</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PostEvaluationDelayReasonDescriptorWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    void PutEvaluationDelayReasonDescriptor(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.  The resource identifier is established by the API and is subject to change between versions, therefore portable API client utilities should implement the \&quot;Upsert\&quot; operation. If the resource identifier no longer exists, the API will respond with a 405 MethodNotAllowed.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>ApiResponse of Object(void)</returns>
    ApiResponse<object> PutEvaluationDelayReasonDescriptorWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
    #endregion Synchronous Operations

    #region Asynchronous Operations
    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task DeleteEvaluationDelayReasonDescriptorByIdAsync(string id, string ifMatch = null);

    /// <remarks>
    /// Deletes an existing resource using the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
    Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>>> DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="evaluationDelayReasonDescriptorId">A surrogate key used to uniquely identify a EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
    Task<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion of returned resources. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional, default to false)</param>
    /// <param name="evaluationDelayReasonDescriptorId">A surrogate key used to uniquely identify a EvaluationDelayReasonDescriptor. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;)</returns>
    Task<ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>>> GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
    Task<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

    /// <remarks>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource</param>
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="snapshotIdentifier">Used to indicate if a snapshot area is active or not.  Its value must be verified with the DS. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor)</returns>
    Task<ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
    Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>>> KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be created or updated.</param>
    /// <returns>Task of void</returns>
    Task PostEvaluationDelayReasonDescriptorAsync(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);

    /// <remarks>
    /// Creates or updates resources based on the natural key values of the supplied resource.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be created or updated.</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of void</returns>
    Task PutEvaluationDelayReasonDescriptorAsync(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);

    /// <remarks>
    /// Updates a resource based on the resource identifier.
    /// </remarks>
    /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The identifier for the resource.</param>
    /// <param name="evaluationDelayReasonDescriptor">The JSON representation of the EvaluationDelayReasonDescriptor resource to be updated.</param>
    /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<object>> PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
    #endregion Asynchronous Operations
}
