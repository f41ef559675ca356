using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteStudentMigrantEducationProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentMigrantEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operations are used to retrieve deleted resources. The result set is similar to a snapshot in that it will return 'references' that were valid as of the iteration of the endpoint. The newest change version available will be provided as a request header for reference on the next 'pull' request.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete> DeletesStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operations are used to retrieve deleted resources. The result set is similar to a snapshot in that it will return 'references' that were valid as of the iteration of the endpoint. The newest change version available will be provided as a request header for reference on the next 'pull' request.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>> DeletesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Pagination reference used by the client to request the subsequent page. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        List<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Pagination reference used by the client to request the subsequent page. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Note, this GET operation using the resource identifier is optional and may not be provided on all endpoints. Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>RalvoBexStudentMigrantEducationProgramAssociation</returns>
        RalvoBexStudentMigrantEducationProgramAssociation GetStudentMigrantEducationProgramAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Note, this GET operation using the resource identifier is optional and may not be provided on all endpoints. Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentMigrantEducationProgramAssociation</returns>
        ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the various segments for the resource on a specific change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Maximum number of partitions to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentMigrantEducationProgramAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns the various segments for the resource on a specific change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Maximum number of partitions to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentMigrantEducationProgramAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes to the selected resource based on change version.
        /// </summary>
        /// <remarks>
        /// The KEY CHANGES operation is used to retrieve 'key' resources that have changed because of reference changes.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange> KeyChangesStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes to the selected resource based on change version.
        /// </summary>
        /// <remarks>
        /// The KEY CHANGES operation is used to retrieve 'key' resources that have changed because of reference changes.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>> KeyChangesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values provided. If the resource does not exist, it will be created. If the resource exists, it will be updated. The web service provides responses to indicate whether a resource was created or updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostStudentMigrantEducationProgramAssociation(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values provided. If the resource does not exist, it will be created. If the resource exists, it will be updated. The web service provides responses to indicate whether a resource was created or updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentMigrantEducationProgramAssociationWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutStudentMigrantEducationProgramAssociation(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentMigrantEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteStudentMigrantEducationProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentMigrantEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operations are used to retrieve deleted resources. The result set is similar to a snapshot in that it will return 'references' that were valid as of the iteration of the endpoint. The newest change version available will be provided as a request header for reference on the next 'pull' request.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>> DeletesStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        /// The DELETES operations are used to retrieve deleted resources. The result set is similar to a snapshot in that it will return 'references' that were valid as of the iteration of the endpoint. The newest change version available will be provided as a request header for reference on the next 'pull' request.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationDelete>>> DeletesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Pagination reference used by the client to request the subsequent page. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the &#39;Get&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Pagination reference used by the client to request the subsequent page. (optional)</param>
        /// <param name="pageSize">The number of items to return per page. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentMigrantEducationProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexStudentMigrantEducationProgramAssociation>>> GetStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Note, this GET operation using the resource identifier is optional and may not be provided on all endpoints. Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of RalvoBexStudentMigrantEducationProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Note, this GET operation using the resource identifier is optional and may not be provided on all endpoints. Retrieves a specific resource using the resource&#39;s identifier (using the &#39;Get By Id&#39; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentMigrantEducationProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the various segments for the resource on a specific change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Maximum number of partitions to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentMigrantEducationProgramAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns the various segments for the resource on a specific change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Maximum number of partitions to return. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="continuationOfServicesReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityExpirationDate"> (optional)</param>
        /// <param name="lastQualifyingMove"> (optional)</param>
        /// <param name="priorityForServices"> (optional)</param>
        /// <param name="qualifyingArrivalDate"> (optional)</param>
        /// <param name="stateResidencyDate"> (optional)</param>
        /// <param name="usInitialEntry"> (optional)</param>
        /// <param name="usInitialSchoolEntry"> (optional)</param>
        /// <param name="usMostRecentEntry"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentMigrantEducationProgramAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes to the selected resource based on change version.
        /// </summary>
        /// <remarks>
        /// The KEY CHANGES operation is used to retrieve \&quot;key\&quot; resources that have changed because of reference changes.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>> KeyChangesStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes to the selected resource based on change version.
        /// </summary>
        /// <remarks>
        /// The KEY CHANGES operation is used to retrieve \&quot;key\&quot; resources that have changed because of reference changes.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if the query results should pull data from a stable data store. Valid values depend on supported optimizations. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexStudentMigrantEducationProgramAssociationKeyChange>>> KeyChangesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values provided. If the resource does not exist, it will be created. If the resource exists, it will be updated. The web service provides responses to indicate whether a resource was created or updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostStudentMigrantEducationProgramAssociationAsync(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values provided. If the resource does not exist, it will be created. If the resource exists, it will be updated. The web service provides responses to indicate whether a resource was created or updated.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutStudentMigrantEducationProgramAssociationAsync(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentMigrantEducationProgramAssociation">The JSON representation of the &quot;studentMigrantEducationProgramAssociation&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
