using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISurveySectionResponsesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void DeleteSurveySectionResponseById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <remarks>
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn't exist, an error will result (the resource will not be found).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteSurveySectionResponseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve resources that have been deleted. A token is required for use in this operation, and is retrieved from either a POST, PUT, or DELETE operation response header "Location". The “Location” property returned in POST, PUT, DELETE operation headers represents a URL to use to retrieve deletes for a particular resource item. The DELETE response headers return a URI to the 'deletes' associated with that resource type.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value and exclude records that do not have a greater Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value and exclude records that do not have a lesser Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseDelete&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseDelete> DeletesSurveySectionResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <remarks>
        /// The DELETES operation is used to retrieve resources that have been deleted. A token is required for use in this operation, and is retrieved from either a POST, PUT, or DELETE operation response header "Location". The “Location” property returned in POST, PUT, DELETE operation headers represents a URL to use to retrieve deletes for a particular resource item. The DELETE response headers return a URI to the 'deletes' associated with that resource type.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value and exclude records that do not have a greater Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value and exclude records that do not have a lesser Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseDelete>> DeletesSurveySectionResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the "Get" pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves resources based on the value of the resource's key property, such as "id". (It is an HTTP best practice to use POST for searches with many parameters or complex search criteria that could result in handling very long request URLs.)
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor ChangeVersion and exclude records that do not have a greater ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion and exclude records that do not have a lesser ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
        /// <param name="_namespace">The namespace of the survey. Max length: 255. (optional)</param>
        /// <param name="surveyIdentifier">A unique number or alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="surveyResponseIdentifier">The identifier of the survey response. Max length: 32. Example value: NativeAmerican_01. (optional)</param>
        /// <param name="surveySectionTitle">The title of the survey section. Max length: 255. Example value: Native American. (optional)</param>
        /// <param name="id">An internal unique identifier (GUID) assigned to the resource, typically exposed for query-only operations to provide resource identifiers to be used for navigation. In synchronization scenarios, changes to a resource (including key changes) are identified by gathering changes from parent resources to dependent resources, using this Id value. Clients can then compare the resource by natural key to identify and process identical resources that have changed (i.e. typically treating the new Id as an \&quot;alternate Id\&quot; that should be stored separately).. (optional)</param>
        /// <param name="sectionRating">The rating score on the survey section. Example value: 1.5. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>List&lt;RalvoBexSurveySectionResponse&gt;</returns>
        List<RalvoBexSurveySectionResponse> GetSurveySectionResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves resources based on the value of the resource's key property, such as \&quot;id\&quot;. (It is an HTTP best practice to use POST for searches with many parameters or complex search criteria that could result in handling very long request URLs.)
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor ChangeVersion and exclude records that do not have a greater ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion and exclude records that do not have a lesser ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to true)</param>
        /// <param name="_namespace">The namespace of the survey. Max length: 255. (optional)</param>
        /// <param name="surveyIdentifier">A unique number or alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="surveyResponseIdentifier">The identifier of the survey response. Max length: 32. Example value: NativeAmerican_01. (optional)</param>
        /// <param name="surveySectionTitle">The title of the survey section. Max length: 255. Example value: Native American. (optional)</param>
        /// <param name="id">An internal unique identifier (GUID) assigned to the resource, typically exposed for query-only operations to provide resource identifiers to be used for navigation. In synchronization scenarios, changes to a resource (including key changes) are identified by gathering changes from parent resources to dependent resources, using this Id value. Clients can then compare the resource by natural key to identify and process identical resources that have changed (i.e. typically treating the new Id as an \&quot;alternate Id\&quot; that should be stored separately).. (optional)</param>
        /// <param name="sectionRating">The rating score on the survey section. Example value: 1.5. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponse&gt;</returns>
        ApiResponse<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>RalvoBexSurveySectionResponse</returns>
        RalvoBexSurveySectionResponse GetSurveySectionResponsesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSurveySectionResponse</returns>
        ApiResponse<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources that have been changed.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve key changes of a specific resource type.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value and exclude records that do not have a greater Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value and exclude records that do not have a lesser Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseKeyChange> KeyChangesSurveySectionResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves resources that have been changed.
        /// </summary>
        /// <remarks>
        /// The KEYCHANGES operation is used to retrieve key changes of a specific resource type.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value and exclude records that do not have a greater Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value and exclude records that do not have a lesser Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>> KeyChangesSurveySectionResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \"upsert\" operation (insert + update). Clients should NOT include the resource \"id\" in the JSON body because it will result in an error (you must use a PUT operation to update a resource): - If the resource does not exist, it will be created (best practice is to return a 201 status code with a Location header containing a link to the newly-created resource). - If the resource does exist (matching is based on the natural key), it will be updated (best practice is to return either a 200 status code for a synchronous update or 202 for an update that takes time to process, and including the Location header similar to the 201 header mentioned previously). The web service SHOULD allow consumers to PUT a new resource to a resource location of their choosing, after the first POST operation (using the same URL as POST). This allows consumers to reference the resource in subsequent calls.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <returns></returns>
        void PostSurveySectionResponse (RalvoBexSurveySectionResponse surveySectionResponse);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        /// The POST operation can be used to create or update a resource. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource): - If the resource does not exist, it will be created (best practice is to return a 201 status code with a Location header containing a link to the newly-created resource). - If the resource does exist (matching is based on the natural key), it will be updated (best practice is to return either a 200 status code for a synchronous update or 202 for an update that takes time to process, and including the Location header similar to the 201 header mentioned previously). The web service SHOULD allow consumers to PUT a new resource to a resource location of their choosing, after the first POST operation (using the same URL as POST). This allows consumers to reference the resource in subsequent calls.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostSurveySectionResponseWithHttpInfo (RalvoBexSurveySectionResponse surveySectionResponse);
        /// <summary>
        /// Creates or updates a resource using the supplied identifier.
        /// </summary>
        /// <remarks>
        /// The UPSERT operation can be used to create or update a resource. In database terms, this is often referred to as a \"upsert\" operation (insert + update), matching the resource on the identifier value. *Note* The API may allow clients to specify their own unique identifiers by issuing a PUT to a URL that does not exist, with the identifier included in the URL. The API will respond with a 201 (Resource Created) if the resource is created or a 409 (Conflict) if the resource identifier already exists, as these types of resource identifiers can only be set when the resource is originally created.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns></returns>
        void PutSurveySectionResponse (string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);

        /// <summary>
        /// Creates or updates a resource using the supplied identifier.
        /// </summary>
        /// <remarks>
        /// The UPSERT operation can be used to create or update a resource. In database terms, this is often referred to as a \&quot;upsert\&quot; operation (insert + update), matching the resource on the identifier value. *Note* The API may allow clients to specify their own unique identifiers by issuing a PUT to a URL that does not exist, with the identifier included in the URL. The API will respond with a 201 (Resource Created) if the resource is created or a 409 (Conflict) if the resource identifier already exists, as these types of resource identifiers can only be set when the resource is originally created.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutSurveySectionResponseWithHttpInfo (string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteSurveySectionResponseByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> DeleteSurveySectionResponseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexSurveySectionResponseDelete>> DeletesSurveySectionResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseDelete>>> DeletesSurveySectionResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the "Get" pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional, default to true)</param>
        /// <param name="_namespace">The namespace of the survey. (optional)</param>
        /// <param name="surveyIdentifier">A unique number or alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="surveyResponseIdentifier">The identifier of the survey response. (optional)</param>
        /// <param name="surveySectionTitle">The title of the survey section. (optional)</param>
        /// <param name="id">An internal unique identifier (GUID) assigned to the resource. (optional)</param>
        /// <param name="sectionRating">The rating score on the survey section. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveySectionResponse&gt;</returns>
        Task<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the "Get" pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional, default to true)</param>
        /// <param name="_namespace">The namespace of the survey. (optional)</param>
        /// <param name="surveyIdentifier">A unique number or alphanumeric code assigned to a survey. (optional)</param>
        /// <param name="surveyResponseIdentifier">The identifier of the survey response. (optional)</param>
        /// <param name="surveySectionTitle">The title of the survey section. (optional)</param>
        /// <param name="id">An internal unique identifier (GUID) assigned to the resource. (optional)</param>
        /// <param name="sectionRating">The rating score on the survey section. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponse&gt;)</returns>
        Task<ApiResponse<List<RalvoBexSurveySectionResponse>>> GetSurveySectionResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the "Get By Id" pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of RalvoBexSurveySectionResponse</returns>
        Task<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the "Get By Id" pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSurveySectionResponse)</returns>
        Task<ApiResponse<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources that have been changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>> KeyChangesSurveySectionResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves resources that have been changed.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence floor Change Version value. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence ceiling to Change Version value. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates if the request is part of a snapshot delivery. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>>> KeyChangesSurveySectionResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <returns>Task of void</returns>
        Task PostSurveySectionResponseAsync (RalvoBexSurveySectionResponse surveySectionResponse);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PostSurveySectionResponseAsyncWithHttpInfo (RalvoBexSurveySectionResponse surveySectionResponse);
        /// <summary>
        /// Creates or updates a resource using the supplied identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutSurveySectionResponseAsync (string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);

        /// <summary>
        /// Creates or updates a resource using the supplied identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="surveySectionResponse">The contents of the resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<object>> PutSurveySectionResponseAsyncWithHttpInfo (string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
