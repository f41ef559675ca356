using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentAssessmentRegistrationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteStudentAssessmentRegistrationById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentAssessmentRegistrationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ODS / API provides a `Deletes` resource for each API resource.  These `Deletes` resources represent records that have been since deleted. The array of deleted resources also provide the learner with the information that is needed to delete corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentAssessmentRegistrationDelete> DeletesStudentAssessmentRegistrations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ODS / API provides a &#x60;Deletes&#x60; resource for each API resource.  These &#x60;Deletes&#x60; resources represent records that have been since deleted. The array of deleted resources also provide the learner with the information that is needed to delete corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentRegistrationDelete>> DeletesStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Explicitly defined query string parameters are in &#x60;camelCase&#x60;, but will use the JSON representation of the resource in &#x60;PascalCase&#x60; when searching for resource property values.  Available query string parameters are limited to searchable properties (this includes paging and change version query string parameters).  Providing any non-searchable properties as query string parameters will be ignored.  Incorrectly cased property values will also be ignored.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A token indicating the first record to be returned on the requested page. This token is retrieved from previous response provided by API. Set value to &#39;0&#39; to start from first record. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the current page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentAssessmentRegistration&gt;</returns>
        List<RalvoBexStudentAssessmentRegistration> GetStudentAssessmentRegistrations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Explicitly defined query string parameters are in &#x60;camelCase&#x60;, but will use the JSON representation of the resource in &#x60;PascalCase&#x60; when searching for resource property values.  Available query string parameters are limited to searchable properties (this includes paging and change version query string parameters).  Providing any non-searchable properties as query string parameters will be ignored.  Incorrectly cased property values will also be ignored.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A token indicating the first record to be returned on the requested page. This token is retrieved from previous response provided by API. Set value to &#39;0&#39; to start from first record. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the current page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentAssessmentRegistration&gt;</returns>
        ApiResponse<List<RalvoBexStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>RalvoBexStudentAssessmentRegistration</returns>
        RalvoBexStudentAssessmentRegistration GetStudentAssessmentRegistrationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentAssessmentRegistration</returns>
        ApiResponse<RalvoBexStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentAssessmentRegistrationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentAssessmentRegistrationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key change versions for the changes made to the key values of the records.  The ODS / API provides a &#x60;KeyChanges&#x60; resource for each API resource.  These &#x60;KeyChanges&#x60; resources represent records that have been since changed key values. The array of changed key values also provide the learner with the information that is needed to update corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange> KeyChangesStudentAssessmentRegistrations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key change versions for the changes made to the key values of the records.  The ODS / API provides a &#x60;KeyChanges&#x60; resource for each API resource.  These &#x60;KeyChanges&#x60; resources represent records that have been since changed key values. The array of changed key values also provide the learner with the information that is needed to update corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange>> KeyChangesStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be created or updated.</param>
        void PostStudentAssessmentRegistration(RalvoBexStudentAssessmentRegistration studentAssessmentRegistration);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentAssessmentRegistrationWithHttpInfo(RalvoBexStudentAssessmentRegistration studentAssessmentRegistration);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an existing resource identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        void PutStudentAssessmentRegistration(string id, RalvoBexStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an existing resource identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentAssessmentRegistrationWithHttpInfo(string id, RalvoBexStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentAssessmentRegistrationByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAssessmentRegistrationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.  The ODS / API provides a `Deletes` resource for each API resource.  These `Deletes` resources represent records that have been since deleted. The array of deleted resources also provide the learner with the information that is needed to delete corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentAssessmentRegistrationDelete>> DeletesStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The ODS / API provides a &#x60;Deletes&#x60; resource for each API resource.  These &#x60;Deletes&#x60; resources represent records that have been since deleted. The array of deleted resources also provide the learner with the information that is needed to delete corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentRegistrationDelete>>> DeletesStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Explicitly defined query string parameters are in &#x60;camelCase&#x60;, but will use the JSON representation of the resource in &#x60;PascalCase&#x60; when searching for resource property values.  Available query string parameters are limited to searchable properties (this includes paging and change version query string parameters).  Providing any non-searchable properties as query string parameters will be ignored.  Incorrectly cased property values will also be ignored.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A token indicating the first record to be returned on the requested page. This token is retrieved from previous response provided by API. Set value to &#39;0&#39; to start from first record. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the current page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentAssessmentRegistration&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).  Explicitly defined query string parameters are in &#x60;camelCase&#x60;, but will use the JSON representation of the resource in &#x60;PascalCase&#x60; when searching for resource property values.  Available query string parameters are limited to searchable properties (this includes paging and change version query string parameters).  Providing any non-searchable properties as query string parameters will be ignored.  Incorrectly cased property values will also be ignored.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A token indicating the first record to be returned on the requested page. This token is retrieved from previous response provided by API. Set value to &#39;0&#39; to start from first record. (optional)</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in the current page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentAssessmentRegistration&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentAssessmentRegistration>>> GetStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of RalvoBexStudentAssessmentRegistration</returns>
        System.Threading.Tasks.Task<RalvoBexStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentAssessmentRegistration)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentAssessmentRegistrationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="reportingEducationOrganizationId"> (optional)</param>
        /// <param name="testingEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledEducationOrganizationId"> (optional)</param>
        /// <param name="scheduledStudentUniqueId"> (optional)</param>
        /// <param name="assessmentGradeLevelDescriptor"> (optional)</param>
        /// <param name="platformTypeDescriptor"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the resource should be retrieved from a periodic snapshot rather than querying the live database. Used for large datasets. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentAssessmentRegistrationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, long? assigningEducationOrganizationId = null, string _namespace = null, long? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, long? schoolId = null, long? reportingEducationOrganizationId = null, long? testingEducationOrganizationId = null, long? scheduledEducationOrganizationId = null, string scheduledStudentUniqueId = null, string assessmentGradeLevelDescriptor = null, string platformTypeDescriptor = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key change versions for the changes made to the key values of the records.  The ODS / API provides a &#x60;KeyChanges&#x60; resource for each API resource.  These &#x60;KeyChanges&#x60; resources represent records that have been since changed key values. The array of changed key values also provide the learner with the information that is needed to update corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange>> KeyChangesStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key change versions for the changes made to the key values of the records.  The ODS / API provides a &#x60;KeyChanges&#x60; resource for each API resource.  These &#x60;KeyChanges&#x60; resources represent records that have been since changed key values. The array of changed key values also provide the learner with the information that is needed to update corresponding record on their side.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentRegistrationKeyChange>>> KeyChangesStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentAssessmentRegistrationAsync(RalvoBexStudentAssessmentRegistration studentAssessmentRegistration);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;).  The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAssessmentRegistrationAsyncWithHttpInfo(RalvoBexStudentAssessmentRegistration studentAssessmentRegistration);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an existing resource identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentAssessmentRegistrationAsync(string id, RalvoBexStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.  The PUT operation is used to update a resource by an existing resource identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentAssessmentRegistration">The JSON representation of the \&quot;studentAssessmentRegistration\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAssessmentRegistrationAsyncWithHttpInfo(string id, RalvoBexStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
