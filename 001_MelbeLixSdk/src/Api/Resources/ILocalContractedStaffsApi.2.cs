using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of methods for LocalContractedStaffs
    /// </summary>
    public interface ILocalContractedStaffsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void DeleteLocalContractedStaffById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLocalContractedStaffByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.    The Deletes operation is used to retrieve deleted resources.  These are resources  that were deleted beyond the deleted resource tracking time.  Using the &#x60;MinChangeVersion&#x60; and  &#x60;MaxChangeVersion&#x60; as query parameter values, an application can track deletes  that occur in any given change window.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if deletes associated with this request should be managed as a snapshot. When set to  true (either explicitly or by default), the deletes queried will be checked against the snapshot  to ensure their availability. During a snapshot window, the items available to be deleted will be fixed.  Disabling snapshot management (useSnapshot&#x3D;false) may yield unpredictable results during a snapshot  window, as deletes may be enqueued after the start of the snapshot. Refer to the E&amp;A Snapshot documentation for details. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalContractedStaffDelete&gt;</returns>
        List<TrackedChangesRalvoBexLocalContractedStaffDelete> DeletesLocalContractedStaffs (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.    The Deletes operation is used to retrieve deleted resources.  These are resources  that were deleted beyond the deleted resource tracking time.  Using the &#x60;MinChangeVersion&#x60; and  &#x60;MaxChangeVersion&#x60; as query parameter values, an application can track deletes  that occur in any given change window.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if deletes associated with this request should be managed as a snapshot. When set to  true (either explicitly or by default), the deletes queried will be checked against the snapshot  to ensure their availability. During a snapshot window, the items available to be deleted will be fixed.  Disabling snapshot management (useSnapshot&#x3D;false) may yield unpredictable results during a snapshot  window, as deletes may be enqueued after the start of the snapshot. Refer to the E&amp;A Snapshot documentation for details. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalContractedStaffDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).   This GET operation retrieves a resource by the specification of the resource&#39;s identifier  or (&quot;natural&quot;) key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Specifies the number of rows to skip before retrieving results. Used with limit param to paginate results. (optional)</param>
        /// <param name="limit">Refines the maximum number of results to include in the set. Used with offset param to paginate results. (optional)</param>
        /// <param name="pageToken">The next pageToken for the next grouping of data. (optional)</param>
        /// <param name="pageSize">The number of records to be shown per page (defaults to 25 if not specified). (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. This property exists to enable temporal validity to  be captured and modeled. </param>
        /// <param name="accountIdentifier">The account number associated with the education organization.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="fiscalYear">The financial record fiscal year.</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff.</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (may be a locally defined descriptor)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>List&lt;RalvoBexLocalContractedStaff&gt;</returns>
        List<RalvoBexLocalContractedStaff> GetLocalContractedStaffs (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).   This GET operation retrieves a resource by the specification of the resource&#39;s identifier  or (&quot;natural&quot;) key values.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Specifies the number of rows to skip before retrieving results. Used with limit param to paginate results. (optional)</param>
        /// <param name="limit">Refines the maximum number of results to include in the set. Used with offset param to paginate results. (optional)</param>
        /// <param name="pageToken">The next pageToken for the next grouping of data. (optional)</param>
        /// <param name="pageSize">The number of records to be shown per page (defaults to 25 if not specified). (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. This property exists to enable temporal validity to  be captured and modeled. </param>
        /// <param name="accountIdentifier">The account number associated with the education organization.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="fiscalYear">The financial record fiscal year.</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff.</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (may be a locally defined descriptor)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocalContractedStaff&gt;</returns>
        ApiResponse<List<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>RalvoBexLocalContractedStaff</returns>
        RalvoBexLocalContractedStaff GetLocalContractedStaffsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLocalContractedStaff</returns>
        ApiResponse<RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. This property exists to enable temporal validity to  be captured and modeled. </param>
        /// <param name="accountIdentifier">The account number associated with the education organization.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="fiscalYear">The financial record fiscal year.</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff.</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (may be a locally defined descriptor)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetLocalContractedStaffsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. This property exists to enable temporal validity to  be captured and modeled. </param>
        /// <param name="accountIdentifier">The account number associated with the education organization.</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization.</param>
        /// <param name="fiscalYear">The financial record fiscal year.</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff.</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (may be a locally defined descriptor)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetLocalContractedStaffsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves resources that have had \&quot;identity\&quot; key changes since a specified change version.    The KeyChanges operation is used to retrieve resources that have had identity key (primary key) changes between  change versions specified using the &#x60;minChangeVersion&#x60; and &#x60;maxChangeVersion&#x60; as query parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion">The minChangeVersion parameter is used to set the lower bound on the change versions that should be retrieved. This could be helpful for figuring out which resources have changed since the last time a provider has requested data.</param>
        /// <param name="maxChangeVersion">The maxChangeVersion parameter is used to set the upper bound on the change versions that should be retrieved. This could be helpful for figuring out which resources have changed have occurred in a block of time.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if the request should use a snapshot resource set for providing snapshot-compliant responses (if provided by the host). Any request not using minChangeVersion or maxChangeVersion parameters will be provided  using a snapshot. Changes that occur after the snapshot was taken will not be included.  If a host does not provision a snapshot, but the client supplies this parameter as true, the API will respond with a 409 Conflict status.  </param>
        /// <returns>List&lt;TrackedChangesRalvoBexLocalContractedStaffKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexLocalContractedStaffKeyChange> KeyChangesLocalContractedStaffs (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves resources that have had \&quot;identity\&quot; key changes since a specified change version.    The KeyChanges operation is used to retrieve resources that have had identity key (primary key) changes between  change versions specified using the &#x60;minChangeVersion&#x60; and &#x60;maxChangeVersion&#x60; as query parameters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion">The minChangeVersion parameter is used to set the lower bound on the change versions that should be retrieved. This could be helpful for figuring out which resources have changed since the last time a provider has requested data.</param>
        /// <param name="maxChangeVersion">The maxChangeVersion parameter is used to set the upper bound on the change versions that should be retrieved. This could be helpful for figuring out which resources have changed have occurred in a block of time.</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. &lt;br&gt;   If set to false, &#x60;Total-Count&#x60; header will not be provided.</param>
        /// <param name="useSnapshot">Indicates if the request should use a snapshot resource set for providing snapshot-compliant responses (if provided by the host). Any request not using minChangeVersion or maxChangeVersion parameters will be provided  using a snapshot. Changes that occur after the snapshot was taken will not be included.  If a host does not provision a snapshot, but the client supplies this parameter as true, the API will respond with a 409 Conflict status.  </param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalContractedStaffKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation  (insert + update).  Clients should NOT include the resource &#x60;id&#x60; in the JSON body because it will result in an error.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostLocalContractedStaff (RalvoBexLocalContractedStaff localContractedStaff);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation  (insert + update).  Clients should NOT include the resource &#x60;id&#x60; in the JSON body because it will result in an error.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLocalContractedStaffWithHttpInfo (RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// Updates a resource based on the resource identifier.    The PUT operation is used to update a resource by identifier. If the resource identifier (&#x60;id&#x60;) is provided  in the JSON body, it will be ignored. Additionally, while it is recommended that clients provide a &#x60;_lastModifiedDate&#x60;  value as part of the updated resource, if one is not provided, the web service will supply one for them with a current  &#x60;_lastModifiedDate&#x60; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutLocalContractedStaff (string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.    The PUT operation is used to update a resource by identifier. If the resource identifier (&#x60;id&#x60;) is provided  in the JSON body, it will be ignored. Additionally, while it is recommended that clients provide a &#x60;_lastModifiedDate&#x60;  value as part of the updated resource, if one is not provided, the web service will supply one for them with a current  &#x60;_lastModifiedDate&#x60; value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLocalContractedStaffWithHttpInfo (string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteLocalContractedStaffByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteLocalContractedStaffByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">Indicates if deletes associated with this request should be managed as a snapshot. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalContractedStaffDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">Indicates if deletes associated with this request should be managed as a snapshot. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalContractedStaffDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexLocalContractedStaffDelete>>> DeletesLocalContractedStaffsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Specifies the number of rows to skip before retrieving results. (optional)</param>
        /// <param name="limit">Refines the maximum number of results to include in the set. (optional)</param>
        /// <param name="pageToken">The next pageToken for the next grouping of data. (optional)</param>
        /// <param name="pageSize">The number of records to be shown per page. (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. (optional)</param>
        /// <param name="accountIdentifier">The account number associated with the education organization. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The financial record fiscal year. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (optional)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocalContractedStaff&gt;</returns>
        Task<List<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Specifies the number of rows to skip before retrieving results. (optional)</param>
        /// <param name="limit">Refines the maximum number of results to include in the set. (optional)</param>
        /// <param name="pageToken">The next pageToken for the next grouping of data. (optional)</param>
        /// <param name="pageSize">The number of records to be shown per page. (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. (optional)</param>
        /// <param name="accountIdentifier">The account number associated with the education organization. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The financial record fiscal year. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (optional)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocalContractedStaff&gt;)</returns>
        Task<ApiResponse<List<RalvoBexLocalContractedStaff>>> GetLocalContractedStaffsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of RalvoBexLocalContractedStaff</returns>
        Task<RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalContractedStaff)</returns>
        Task<ApiResponse<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. (optional)</param>
        /// <param name="accountIdentifier">The account number associated with the education organization. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The financial record fiscal year. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (optional)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetLocalContractedStaffsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="asOfDate">The reference date at which the resources of interest are applicable. (optional)</param>
        /// <param name="accountIdentifier">The account number associated with the education organization. (optional)</param>
        /// <param name="educationOrganizationId">The identifier assigned to an education organization. (optional)</param>
        /// <param name="fiscalYear">The financial record fiscal year. (optional)</param>
        /// <param name="staffUniqueId">A unique alphanumeric code assigned to a staff. (optional)</param>
        /// <param name="financialCollectionDescriptor">The type of financial collection receiving the contracted staff dollars. (optional)</param>
        /// <param name="amount">The contracted staff amount of dollars allocated to the financial collection. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetLocalContractedStaffsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves resources that have had \&quot;identity\&quot; key changes since a specified change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion">The lower bound on the change versions that should be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">The upper bound on the change versions that should be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalContractedStaffKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves resources that have had \&quot;identity\&quot; key changes since a specified change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion">The lower bound on the change versions that should be retrieved. (optional)</param>
        /// <param name="maxChangeVersion">The upper bound on the change versions that should be retrieved. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. (optional)</param>
        /// <param name="useSnapshot">Indicates if the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalContractedStaffKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>>> KeyChangesLocalContractedStaffsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostLocalContractedStaffAsync (RalvoBexLocalContractedStaff localContractedStaff);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostLocalContractedStaffAsyncWithHttpInfo (RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutLocalContractedStaffAsync (string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localContractedStaff">The JSON representation of the \&quot;localContractedStaff\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutLocalContractedStaffAsyncWithHttpInfo (string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
