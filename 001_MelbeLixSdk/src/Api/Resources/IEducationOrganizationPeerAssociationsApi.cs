using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
  /// <summary>
  /// Contract for the peer association resource, where each record links an education organization
  /// to a peer organization. Every call exists twice: a plain form returns only the body, and a
  /// WithHttpInfo form returns an ApiResponse that also carries status and headers. The
  /// asynchronous region repeats each call as a Task. Implementations must keep the sync and async
  /// forms and both return shapes in step, or callers who switch between them will see different
  /// behaviour. Any call fails with ApiException when the request cannot be made or is rejected.
  /// </summary>
  public interface IEducationOrganizationPeerAssociationsApi : IApiAccessor
        {
    #region Synchronous Operations
    /// <summary>
    /// Deletes by the resource id, not by the natural key. If the resource does not exist, the call
    /// raises an error rather than silently succeeding. Passing the ETag from an earlier read as
    /// ifMatch stops the delete when another consumer has changed the record since then. A null
    /// ifMatch sends no such guard, so the last writer wins.
    /// </summary>
    void DeleteEducationOrganizationPeerAssociationById (string id, string ifMatch = null);

    /// <summary>
    /// Same delete as the call above, but it returns the raw ApiResponse so the caller can inspect
    /// the status code and headers. There is no body to read, which is why the payload type is
    /// Object.
    /// </summary>
    ApiResponse<Object> DeleteEducationOrganizationPeerAssociationByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <summary>
    /// Lists deletions recorded between minChangeVersion and maxChangeVersion. A synchronizing
    /// client should set minChangeVersion to the highest change version it has already processed.
    /// Each entry carries every natural key field, because the deleted id alone cannot be matched
    /// against local data. Deletions are not filtered by the caller's identity. An entry here does
    /// not mean the caller is allowed to delete that record. offset skips items and limit caps the
    /// count, so paging means raising offset by limit each round, for example 0, 100, 200 with
    /// limit 100. If useSnapshot is set and the snapshot is not ready yet, the call fails with 409,
    /// and the caller must retry rather than treat this as a real error.
    /// </summary>
    List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete> DeletesEducationOrganizationPeerAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the deletes listing. When totalCount is true, the Total-Count header is read
    /// from this response, because the plain form drops all headers.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>> DeletesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Queries records by any mix of key fields and change versions; every filter left null is
    /// simply not sent. Two paging schemes are available. offset and limit page a live query, while
    /// pageToken and pageSize page through a snapshot. Mixing them in one request gives no defined
    /// result that is visible here. If a snapshot is requested and is not yet available, the call
    /// returns 409. An id filter is limited to 32 characters today, but code should not depend on
    /// that length staying fixed.
    /// </summary>
    List<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the query. Use it when the Total-Count header or the paging headers are needed,
    /// since the list-only form discards every header.
    /// </summary>
    ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Reads one record by id. Passing the last ETag as ifNoneMatch lets the service skip sending
    /// an unchanged body. In that case the response is not a fresh record, so callers should use
    /// the WithHttpInfo form when they need to tell "unchanged" apart from an actual result.
    /// useSnapshot can fail with 409 in the same way as the list calls.
    /// </summary>
    RalvoBexEducationOrganizationPeerAssociation GetEducationOrganizationPeerAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the read by id. This is the only form that exposes the status code and the new
    /// ETag, which is needed for a later conditional PUT or DELETE.
    /// </summary>
    ApiResponse<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Returns the partition information for this resource
    /// </summary>
    /// <remarks>
    /// Returns the number of partitions and the specific partition bounds.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">The specific partition number to query</param>    
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>InlineResponse200</returns>    
    InlineResponse200 GetEducationOrganizationPeerAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

    /// <summary>
    /// Returns the partition information for this resource
    /// </summary>
    /// <remarks>
    /// Returns the number of partitions and the specific partition bounds.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">The specific partition number to query</param>    
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>ApiResponse of InlineResponse200</returns>    
    ApiResponse<InlineResponse200> GetEducationOrganizationPeerAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    
  
    /// <summary>
    /// Lists records whose natural key changed between the two change versions. In each entry,
    /// oldId is the previous id, which no longer works, and element is the current record under its
    /// new id. If a record's key changed twice inside the window, the same record appears twice
    /// with different oldId values. Apply the entries in order so that both old ids map to the
    /// final id. Paging, totalCount and the 409 snapshot rule work the same way as in the deletes
    /// listing.
    /// </summary>
    List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange> KeyChangesEducationOrganizationPeerAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the key change listing. It is the one to use when reading Total-Count.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>> KeyChangesEducationOrganizationPeerAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Upsert. If the natural key in the body matches an existing record, that record is updated;
    /// otherwise a new one is created. Because of this, repeating the call with the same key does
    /// not create duplicates. It also means that changing a key field in the body creates a second
    /// record instead of renaming the existing one.
    /// </summary>
    void PostEducationOrganizationPeerAssociation (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);

    /// <summary>
    /// Raw form of the upsert. The status code is the only signal in the response, since the return
    /// carries no body.
    /// </summary>
    ApiResponse<Object> PostEducationOrganizationPeerAssociationWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
    
    /// <summary>
    /// Replaces the record named by the id argument. Any id inside the JSON body is ignored, so the
    /// target is always the path id. Passing ifMatch with the last read ETag guards against
    /// overwriting a change made by another consumer. Without it, the write is unconditional.
    /// </summary>
    void PutEducationOrganizationPeerAssociation (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);

    /// <summary>
    /// Raw form of the replace, returning the status code and headers of the write.
    /// </summary>
    ApiResponse<Object> PutEducationOrganizationPeerAssociationWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <remarks>
    /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will be returned.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>Task of void</returns>
    Task DeleteEducationOrganizationPeerAssociationByIdAsync (string id, string ifMatch = null);
    
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <remarks>
    /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will be returned.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> DeleteEducationOrganizationPeerAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    /// <summary>
    /// This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. Although a delete capability (the DELETE operation) exists for most resources, the system of record is responsible for determining when and for what reason a deletion is permitted.  No result from this endpoint should be interpreted as an indication that a resource is or is not allowed to be deleted from the system of record. In this endpoint, the deletions are not restricted by the caller&#x27;s identity, and to disambiguate deleted resource IDs, the deletes-only response contains all of the natural key fields in the resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete&gt;</returns>
    Task<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>> DeletesEducationOrganizationPeerAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// This GET operation provides access to resources using the \&quot;Get deleted resources\&quot; pattern. Although a delete capability (the DELETE operation) exists for most resources, the system of record is responsible for determining when and for what reason a deletion is permitted.  No result from this endpoint should be interpreted as an indication that a resource is or is not allowed to be deleted from the system of record. In this endpoint, the deletions are not restricted by the caller&#x27;s identity, and to disambiguate deleted resource IDs, the deletes-only response contains all of the natural key fields in the resource.
    /// </summary>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationDelete>>> DeletesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    /// <summary>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <remarks>
    /// This GET operation retrieves resources based on the resource's key fields.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="pageToken">Value used to request the next page of a snapshot. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of items requested for each page of a snapshot fetch. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;</returns>
    Task<List<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Retrieves specific resources using the resource&#x27;s property values (using the \&quot;Get\&quot; pattern).
    /// </summary>
    /// <remarks>
    /// This GET operation retrieves resources based on the resource's key fields.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="pageToken">Value used to request the next page of a snapshot. (optional)</param>
    /// <param name="pageSize">Indicates the maximum number of items requested for each page of a snapshot fetch. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationPeerAssociation&gt;)</returns>
    Task<ApiResponse<List<RalvoBexEducationOrganizationPeerAssociation>>> GetEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    /// <summary>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <remarks>
    /// This GET operation retrieves a resource by the specified resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies a resource.</param>    
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of RalvoBexEducationOrganizationPeerAssociation</returns>
    Task<RalvoBexEducationOrganizationPeerAssociation> GetEducationOrganizationPeerAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Retrieves a specific resource using the resource&#x27;s identifier (using the \&quot;Get By Id\&quot; pattern).
    /// </summary>
    /// <remarks>
    /// This GET operation retrieves a resource by the specified resource identifier.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">A resource identifier that uniquely identifies a resource.</param>    
    /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationPeerAssociation)</returns>
    Task<ApiResponse<RalvoBexEducationOrganizationPeerAssociation>> GetEducationOrganizationPeerAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Returns the partition information for this resource
    /// </summary>
    /// <remarks>
    /// Returns the number of partitions and the specific partition bounds.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">The specific partition number to query</param>    
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of InlineResponse200</returns>
    Task<InlineResponse200> GetEducationOrganizationPeerAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Returns the partition information for this resource
    /// </summary>
    /// <remarks>
    /// Returns the number of partitions and the specific partition bounds.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="number">The specific partition number to query</param>    
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="educationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="peerEducationOrganizationId">The unique numeric identifier assigned to an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of ApiResponse (InlineResponse200)</returns>
    Task<ApiResponse<InlineResponse200>> GetEducationOrganizationPeerAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, long? peerEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
    
    /// <summary>
    /// This GET operation retrieves resources that have natural key fields which have changed over time.
    /// </summary>
    /// <remarks>
    /// The resources returned from this operation have had their &#x60;id&#x60; change as a result of one or more values in the resource identifiable values changing. The &#x60;oldId&#x60; in the response represent the previous &#x60;id&#x60; (now defunct), while the &#x60;element&#x60; represents the now current resource with the new &#x60;id&#x60;. This is the same format as a regular \&quot;Get\&quot; response.  It is possible that the same resource may show up multiple times in the result set with different &#x60;oldId&#x60; values. This happens if a resource changes more than once between the change window specified using &#x60;minChangeVersion&#x60; and &#x60;maxChangeVersion&#x60;.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange&gt;</returns>
    Task<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>> KeyChangesEducationOrganizationPeerAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// This GET operation retrieves resources that have natural key fields which have changed over time.
    /// </summary>
    /// <remarks>
    /// The resources returned from this operation have had their &#x60;id&#x60; change as a result of one or more values in the resource identifiable values changing. The &#x60;oldId&#x60; in the response represent the previous &#x60;id&#x60; (now defunct), while the &#x60;element&#x60; represents the now current resource with the new &#x60;id&#x60;. This is the same format as a regular \&quot;Get\&quot; response.  It is possible that the same resource may show up multiple times in the result set with different &#x60;oldId&#x60; values. This happens if a resource changes more than once between the change window specified using &#x60;minChangeVersion&#x60; and &#x60;maxChangeVersion&#x60;.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
    /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
    /// <param name="minChangeVersion">Used in synchronization, set to the highest change version obtained from previous person records (optional)</param>
    /// <param name="maxChangeVersion">Used in synchronization, defines the upper bound of the desired change version range. (optional)</param>
    /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationPeerAssociationKeyChange>>> KeyChangesEducationOrganizationPeerAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    /// <summary>
    /// The POST operation is used to create a new resource or update an existing resource.
    /// </summary>
    /// <remarks>
    /// If a \&quot;natural key\&quot; value in the body matches an existing resource, the resource will be updated.  If not, a new resource will be created.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;RalvoBexEducationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>    
    /// <returns>Task of void</returns>
    Task PostEducationOrganizationPeerAssociationAsync (RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
    
    /// <summary>
    /// The POST operation is used to create a new resource or update an existing resource.
    /// </summary>
    /// <remarks>
    /// If a \&quot;natural key\&quot; value in the body matches an existing resource, the resource will be updated.  If not, a new resource will be created.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="educationOrganizationPeerAssociation">The JSON representation of the \&quot;RalvoBexEducationOrganizationPeerAssociation\&quot; resource to be created or updated.</param>    
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> PostEducationOrganizationPeerAssociationAsyncWithHttpInfo(RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation);
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <remarks>
    /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The unique identifier of the resource, supplied during initial resource creation.</param>    
    /// <param name="educationOrganizationPeerAssociation">The JSON representation of the updated resource to be stored.</param>    
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of void</returns>
    Task PutEducationOrganizationPeerAssociationAsync (string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <remarks>
    /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The unique identifier of the resource, supplied during initial resource creation.</param>    
    /// <param name="educationOrganizationPeerAssociation">The JSON representation of the updated resource to be stored.</param>    
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> PutEducationOrganizationPeerAssociationAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationPeerAssociation educationOrganizationPeerAssociation, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
