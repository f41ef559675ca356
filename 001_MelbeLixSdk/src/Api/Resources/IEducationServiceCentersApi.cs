using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
  /// <summary>
  /// Contract for the education service center resource. It follows the same pattern as the peer
  /// association contract: each call has a body-only form, a WithHttpInfo form that returns status
  /// and headers, and a Task form of each. The difference is the list and partition calls, which
  /// take many more optional filters. Their parameters are positional and long, so when adding or
  /// reordering one, every implementation and every positional caller must change together. Named
  /// arguments avoid silent mix-ups between filters of the same type, such as the several string
  /// filters. Failures surface as ApiException.
  /// </summary>
  public interface IEducationServiceCentersApi : IApiAccessor
    {
    #region Synchronous Operations
    /// <summary>
    /// Deletes by resource id. A missing resource produces an error. Passing ifMatch with the last
    /// read ETag stops the delete if another consumer changed the record in the meantime. A null
    /// ifMatch sends no condition.
    /// </summary>
    void DeleteEducationServiceCenterById (string id, string ifMatch = null);

    /// <summary>
    /// Raw form of the delete. The payload type is Object because the response has no body, so only
    /// the status code and headers carry meaning.
    /// </summary>
    ApiResponse<Object> DeleteEducationServiceCenterByIdWithHttpInfo(string id, string ifMatch = null);
    
    /// <summary>
    /// Lists deletions recorded between minChangeVersion and maxChangeVersion. A synchronizing
    /// client should start from the highest change version it has already handled. Each entry holds
    /// all natural key fields, so the caller can match deleted records without knowing their old
    /// id. Deletions are not filtered by the caller's identity, and an entry says nothing about
    /// whether a delete is permitted. Page by raising offset by limit on each round, for example 0,
    /// 50, 100 with limit 50. With useSnapshot set, the call returns 409 if the snapshot is not
    /// ready, and the caller should retry later.
    /// </summary>
    List<TrackedChangesRalvoBexEducationServiceCenterDelete> DeletesEducationServiceCenters (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the deletes listing. It is needed when totalCount is true, because the count
    /// comes back in the Total-Count header, which the list-only form discards.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterDelete>> DeletesEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Queries centers by any mix of filters. Nulls are left out of the request, so all-null
    /// arguments return an unfiltered page. offset and limit page a live query, while pageToken and
    /// pageSize page a snapshot. The descriptor filters take a code, description or ID string as
    /// they stand, and nothing here validates them. An id filter is limited to 32 characters for
    /// now, and that limit may grow. useSnapshot can fail with 409 when the snapshot has not yet
    /// been built.
    /// </summary>
    List<RalvoBexEducationServiceCenter> GetEducationServiceCenters (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

    /// <summary>
    /// Raw form of the center query. Use it for Total-Count and any other header, since the
    /// list-only form keeps only the body.
    /// </summary>
    ApiResponse<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
    
    /// <summary>
    /// Reads one center by id. With ifNoneMatch set to the last ETag, an unchanged record is not
    /// sent again. Only the WithHttpInfo form shows whether that happened, through its status code.
    /// useSnapshot can fail with 409 in the same way as the list calls.
    /// </summary>
    RalvoBexEducationServiceCenter GetEducationServiceCentersById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the read by id. It returns the ETag a caller needs as ifMatch for a later PUT or
    /// DELETE.
    /// </summary>
    ApiResponse<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>InlineResponse200</returns>    
    InlineResponse200 GetEducationServiceCentersPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>ApiResponse of InlineResponse200</returns>    
    ApiResponse<InlineResponse200> GetEducationServiceCentersPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
    
  
    /// <summary>
    /// Lists centers whose natural key changed inside the version window. oldId is the defunct id
    /// and element is the current record. A center whose key changed more than once in the window
    /// appears once for each change, each time with a different oldId. Process these entries before
    /// relying on the new ids, so that stale local ids can still be found. Paging and the 409
    /// snapshot behaviour match the deletes listing.
    /// </summary>
    List<TrackedChangesRalvoBexEducationServiceCenterKeyChange> KeyChangesEducationServiceCenters (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

    /// <summary>
    /// Raw form of the key change listing. It exposes Total-Count when totalCount is true.
    /// </summary>
    ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>> KeyChangesEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
    /// <summary>
    /// Upsert keyed on the natural key in the body. A match updates the existing center and no
    /// match creates a new one. Sending the same body again is therefore harmless, but editing a
    /// key field produces a new center rather than changing the old one.
    /// </summary>
    void PostEducationServiceCenter (RalvoBexEducationServiceCenter educationServiceCenter);

    /// <summary>
    /// Raw form of the upsert. Its status code is the only result, because no body is returned.
    /// </summary>
    ApiResponse<Object> PostEducationServiceCenterWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);
    
    /// <summary>
    /// Replaces the center named by the id argument. An id inside the body is ignored. ifMatch with
    /// the last read ETag makes the write fail if another consumer changed the record first. A null
    /// ifMatch overwrites unconditionally.
    /// </summary>
    void PutEducationServiceCenter (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);

    /// <summary>
    /// Raw form of the replace, returning the status code and headers of the write.
    /// </summary>
    ApiResponse<Object> PutEducationServiceCenterWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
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
    Task DeleteEducationServiceCenterByIdAsync (string id, string ifMatch = null);
    
    /// <summary>
    /// Deletes an existing resource using the resource identifier.
    /// </summary>
    /// <remarks>
    /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#x27;t exist, an error will be returned.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> DeleteEducationServiceCenterByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationServiceCenterDelete&gt;</returns>
    Task<List<TrackedChangesRalvoBexEducationServiceCenterDelete>> DeletesEducationServiceCentersAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationServiceCenterDelete&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterDelete>>> DeletesEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>Task of List&lt;RalvoBexEducationServiceCenter&gt;</returns>
    Task<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
    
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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationServiceCenter&gt;)</returns>
    Task<ApiResponse<List<RalvoBexEducationServiceCenter>>> GetEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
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
    /// <returns>Task of RalvoBexEducationServiceCenter</returns>
    Task<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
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
    /// <returns>Task of ApiResponse (RalvoBexEducationServiceCenter)</returns>
    Task<ApiResponse<RalvoBexEducationServiceCenter>> GetEducationServiceCentersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>Task of InlineResponse200</returns>
    Task<InlineResponse200> GetEducationServiceCentersPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
    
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
    /// <param name="educationServiceCenterId">The unique numeric identifier assigned to a education service center by a state agency. (optional)</param>
    /// <param name="stateEducationAgencyId">The unique numeric identifier assigned to a state education agency. (optional)</param>
    /// <param name="operationalStatusDescriptor">A code, description, or ID that represents the descriptor for the current operational status of an education organization. (optional)</param>
    /// <param name="id">&#x60;id&#x60; returned from a prior &#x60;GET&#x60; operation. The maximum length for &#x60;id&#x60; is 32, but may scale upwards in the future. (optional)</param>
    /// <param name="nameOfInstitution">The name of the institution. This will most commonly be the name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="shortNameOfInstitution">The short name of the institution. This will most commonly be the short name of the institution represented by the OrganizationId. (optional)</param>
    /// <param name="webSite">The URL address of the institution&#39;s website. (optional)</param>
    /// <param name="useSnapshot">Indicates whether or not to use a dynamically generated snapshot if eligible. If a snapshot is initiated and not immediately available, the request will fail with a 409 response. (optional)</param>
    /// <param name="educationOrganizationIdentificationSystemDescriptor">A code, description, or ID that represents the descriptor for the system which generated an identification code for an organization. Examples could include the school&#39;s NCES Identification Code, and in the USA, a state&#39;s information system ID, and a system number used by the local primary feeder system (optional)</param>
    /// <param name="identificationCode">The unique identification code (ID) for the organization. (optional)</param>
    /// <returns>Task of ApiResponse (InlineResponse200)</returns>
    Task<ApiResponse<InlineResponse200>> GetEducationServiceCentersPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationServiceCenterId = null, long? stateEducationAgencyId = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
    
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
    /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationServiceCenterKeyChange&gt;</returns>
    Task<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>> KeyChangesEducationServiceCentersAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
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
    /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationServiceCenterKeyChange&gt;)</returns>
    Task<ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>>> KeyChangesEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    /// <summary>
    /// The POST operation is used to create a new resource or update an existing resource.
    /// </summary>
    /// <remarks>
    /// If a \&quot;natural key\&quot; value in the body matches an existing resource, the resource will be updated.  If not, a new resource will be created.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="educationServiceCenter">The JSON representation of the \&quot;RalvoBexEducationServiceCenter\&quot; resource to be created or updated.</param>    
    /// <returns>Task of void</returns>
    Task PostEducationServiceCenterAsync (RalvoBexEducationServiceCenter educationServiceCenter);
    
    /// <summary>
    /// The POST operation is used to create a new resource or update an existing resource.
    /// </summary>
    /// <remarks>
    /// If a \&quot;natural key\&quot; value in the body matches an existing resource, the resource will be updated.  If not, a new resource will be created.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="educationServiceCenter">The JSON representation of the \&quot;RalvoBexEducationServiceCenter\&quot; resource to be created or updated.</param>    
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> PostEducationServiceCenterAsyncWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <remarks>
    /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The unique identifier of the resource, supplied during initial resource creation.</param>    
    /// <param name="educationServiceCenter">The JSON representation of the updated resource to be stored.</param>    
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of void</returns>
    Task PutEducationServiceCenterAsync (string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
    
    /// <summary>
    /// Updates a resource based on the resource identifier.
    /// </summary>
    /// <remarks>
    /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored.
    /// </remarks>
    /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The unique identifier of the resource, supplied during initial resource creation.</param>    
    /// <param name="educationServiceCenter">The JSON representation of the updated resource to be stored.</param>    
    /// <param name="ifMatch">The ETag header value used to prevent the PUT from updating a resource modified by another consumer. (optional)</param>
    /// <returns>Task of ApiResponse</returns>
    Task<ApiResponse<Object>> PutEducationServiceCenterAsyncWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
    #endregion Asynchronous Operations
  }
}
