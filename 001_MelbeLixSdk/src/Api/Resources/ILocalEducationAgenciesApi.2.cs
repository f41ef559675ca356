using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of methods for LocalEducationAgencies
    /// </summary>
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void DeleteLocalEducationAgencyById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteLocalEducationAgencyByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEducationAgencyDelete&gt;</returns>
        List<TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEducationAgencyDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="localEducationAgencyId">This descriptor defines the types of subdivisions created by a state education agency for the primary purpose of[a] supervising public elementary and secondary schools or           components thereof,[b] supporting public elementary and secondary schools or components thereof, or[c] providing other           education-related services for a limited geographic area, that is within the jurisdiction of the state education agency.</param>
        /// <param name="educationServiceCenterId">This descriptor indicates the ServiceCenter that an education organization is a type of, if any.</param>
        /// <param name="parentLocalEducationAgencyId">This descriptor indicates the parent local education agency of an education organization, if any.</param>
        /// <param name="stateEducationAgencyId">This descriptor indicates the State Education Agency of an education organization, if any.</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The local education agency categories indicate the education agency category type as defined by the state.</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational, such as active, future, closed, or new.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution.</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution.</param>
        /// <param name="webSite">The Web site (URL) associated with the institution.</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>List&lt;RalvoBexLocalEducationAgency&gt;</returns>
        List<RalvoBexLocalEducationAgency> GetLocalEducationAgencies (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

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
        /// <param name="localEducationAgencyId">This descriptor defines the types of subdivisions created by a state education agency for the primary purpose of[a] supervising public elementary and secondary schools or           components thereof,[b] supporting public elementary and secondary schools or components thereof, or[c] providing other           education-related services for a limited geographic area, that is within the jurisdiction of the state education agency.</param>
        /// <param name="educationServiceCenterId">This descriptor indicates the ServiceCenter that an education organization is a type of, if any.</param>
        /// <param name="parentLocalEducationAgencyId">This descriptor indicates the parent local education agency of an education organization, if any.</param>
        /// <param name="stateEducationAgencyId">This descriptor indicates the State Education Agency of an education organization, if any.</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The local education agency categories indicate the education agency category type as defined by the state.</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational, such as active, future, closed, or new.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution.</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution.</param>
        /// <param name="webSite">The Web site (URL) associated with the institution.</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexLocalEducationAgency&gt;</returns>
        ApiResponse<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>RalvoBexLocalEducationAgency</returns>
        RalvoBexLocalEducationAgency GetLocalEducationAgenciesById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <returns>ApiResponse of RalvoBexLocalEducationAgency</returns>
        ApiResponse<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="localEducationAgencyId">This descriptor defines the types of subdivisions created by a state education agency for the primary purpose of[a] supervising public elementary and secondary schools or           components thereof,[b] supporting public elementary and secondary schools or components thereof, or[c] providing other           education-related services for a limited geographic area, that is within the jurisdiction of the state education agency.</param>
        /// <param name="educationServiceCenterId">This descriptor indicates the ServiceCenter that an education organization is a type of, if any.</param>
        /// <param name="parentLocalEducationAgencyId">This descriptor indicates the parent local education agency of an education organization, if any.</param>
        /// <param name="stateEducationAgencyId">This descriptor indicates the State Education Agency of an education organization, if any.</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The local education agency categories indicate the education agency category type as defined by the state.</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational, such as active, future, closed, or new.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution.</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution.</param>
        /// <param name="webSite">The Web site (URL) associated with the institution.</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetLocalEducationAgenciesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="localEducationAgencyId">This descriptor defines the types of subdivisions created by a state education agency for the primary purpose of[a] supervising public elementary and secondary schools or           components thereof,[b] supporting public elementary and secondary schools or components thereof, or[c] providing other           education-related services for a limited geographic area, that is within the jurisdiction of the state education agency.</param>
        /// <param name="educationServiceCenterId">This descriptor indicates the ServiceCenter that an education organization is a type of, if any.</param>
        /// <param name="parentLocalEducationAgencyId">This descriptor indicates the parent local education agency of an education organization, if any.</param>
        /// <param name="stateEducationAgencyId">This descriptor indicates the State Education Agency of an education organization, if any.</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school.</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The local education agency categories indicate the education agency category type as defined by the state.</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational, such as active, future, closed, or new.</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution.</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution.</param>
        /// <param name="webSite">The Web site (URL) associated with the institution.</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set rather than real-time RalvoBex ODS API resources. Some requests are identified as snapshot-exempt, such as those using minChangeVersion or maxChangeVersion. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetLocalEducationAgenciesPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexLocalEducationAgencyKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexLocalEducationAgencyKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation  (insert + update).  Clients should NOT include the resource &#x60;id&#x60; in the JSON body because it will result in an error.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <remarks>
        /// An agency responsible for the supervision, management, or control of public elementary schools, secondary schools, or other educational institutions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostLocalEducationAgency (RalvoBexLocalEducationAgency localEducationAgency);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.    The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation  (insert + update).  Clients should NOT include the resource &#x60;id&#x60; in the JSON body because it will result in an error.  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <remarks>
        /// An agency responsible for the supervision, management, or control of public elementary schools, secondary schools, or other educational institutions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostLocalEducationAgencyWithHttpInfo (RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// Updates a resource based on the resource identifier.    The PUT operation is used to update a resource by identifier. If the resource identifier (&#x60;id&#x60;) is provided  in the JSON body, it will be ignored. Additionally, while it is recommended that clients provide a &#x60;_lastModifiedDate&#x60;  value as part of the updated resource, if one is not provided, the web service will supply one for them with a current  &#x60;_lastModifiedDate&#x60; value.
        /// </summary>
        /// <remarks>
        /// An agency responsible for the supervision, management, or control of public elementary schools, secondary schools, or other educational institutions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutLocalEducationAgency (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.    The PUT operation is used to update a resource by identifier. If the resource identifier (&#x60;id&#x60;) is provided  in the JSON body, it will be ignored. Additionally, while it is recommended that clients provide a &#x60;_lastModifiedDate&#x60;  value as part of the updated resource, if one is not provided, the web service will supply one for them with a current  &#x60;_lastModifiedDate&#x60; value.
        /// </summary>
        /// <remarks>
        /// An agency responsible for the supervision, management, or control of public elementary schools, secondary schools, or other educational institutions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutLocalEducationAgencyWithHttpInfo (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteLocalEducationAgencyByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteLocalEducationAgencyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEducationAgencyDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEducationAgencyDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="localEducationAgencyId">The identifier of the local education agency. (optional)</param>
        /// <param name="educationServiceCenterId">The identifier of the education service center, if any. (optional)</param>
        /// <param name="parentLocalEducationAgencyId">The identifier of the parent local education agency, if any. (optional)</param>
        /// <param name="stateEducationAgencyId">The identifier of the state education agency, if any. (optional)</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The education agency category type as defined by the state. (optional)</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution. (optional)</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution. (optional)</param>
        /// <param name="webSite">The Web site (URL) associated with the institution. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexLocalEducationAgency&gt;</returns>
        Task<List<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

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
        /// <param name="localEducationAgencyId">The identifier of the local education agency. (optional)</param>
        /// <param name="educationServiceCenterId">The identifier of the education service center, if any. (optional)</param>
        /// <param name="parentLocalEducationAgencyId">The identifier of the parent local education agency, if any. (optional)</param>
        /// <param name="stateEducationAgencyId">The identifier of the state education agency, if any. (optional)</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The education agency category type as defined by the state. (optional)</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution. (optional)</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution. (optional)</param>
        /// <param name="webSite">The Web site (URL) associated with the institution. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexLocalEducationAgency&gt;)</returns>
        Task<ApiResponse<List<RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of RalvoBexLocalEducationAgency</returns>
        Task<RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to query if the resource has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexLocalEducationAgency)</returns>
        Task<ApiResponse<RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="localEducationAgencyId">The identifier of the local education agency. (optional)</param>
        /// <param name="educationServiceCenterId">The identifier of the education service center, if any. (optional)</param>
        /// <param name="parentLocalEducationAgencyId">The identifier of the parent local education agency, if any. (optional)</param>
        /// <param name="stateEducationAgencyId">The identifier of the state education agency, if any. (optional)</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The education agency category type as defined by the state. (optional)</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution. (optional)</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution. (optional)</param>
        /// <param name="webSite">The Web site (URL) associated with the institution. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetLocalEducationAgenciesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);

        /// <summary>
        /// Retrieves partition boundary information for resources. Results support the optional filters.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="localEducationAgencyId">The identifier of the local education agency. (optional)</param>
        /// <param name="educationServiceCenterId">The identifier of the education service center, if any. (optional)</param>
        /// <param name="parentLocalEducationAgencyId">The identifier of the parent local education agency, if any. (optional)</param>
        /// <param name="stateEducationAgencyId">The identifier of the state education agency, if any. (optional)</param>
        /// <param name="charterStatusDescriptor">The status of the local education agency with respect to a charter school. (optional)</param>
        /// <param name="localEducationAgencyCategoryDescriptor">The education agency category type as defined by the state. (optional)</param>
        /// <param name="operationalStatusDescriptor">Describes whether an education organization is operational. (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="nameOfInstitution">The name of the institution. (optional)</param>
        /// <param name="shortNameOfInstitution">A commonly used name for the institution. (optional)</param>
        /// <param name="webSite">The Web site (URL) associated with the institution. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should use a snapshot resource set. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"> (optional)</param>
        /// <param name="identificationCode"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetLocalEducationAgenciesPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexLocalEducationAgencyKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexLocalEducationAgencyKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostLocalEducationAgencyAsync (RalvoBexLocalEducationAgency localEducationAgency);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostLocalEducationAgencyAsyncWithHttpInfo (RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutLocalEducationAgencyAsync (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="localEducationAgency">The JSON representation of the \&quot;localEducationAgency\&quot; resource to be updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutLocalEducationAgencyAsyncWithHttpInfo (string id, RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
