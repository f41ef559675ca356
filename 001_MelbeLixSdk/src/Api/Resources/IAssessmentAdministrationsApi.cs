using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentAdministrationsApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteAssessmentAdministrationById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAssessmentAdministrationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentAdministrationDelete&gt;</returns>
        List<TrackedChangesRalvoBexAssessmentAdministrationDelete> DeletesAssessmentAdministrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentAdministrationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationDelete>> DeletesAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="pageToken">Request token to continue pagination (optional)</param>
        /// <param name="pageSize">Request for an specific amount of items per page (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentAdministration&gt;</returns>
        List<RalvoBexAssessmentAdministration> GetAssessmentAdministrations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="pageToken">Request token to continue pagination (optional)</param>
        /// <param name="pageSize">Request for an specific amount of items per page (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentAdministration&gt;</returns>
        ApiResponse<List<RalvoBexAssessmentAdministration>> GetAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>RalvoBexAssessmentAdministration</returns>
        RalvoBexAssessmentAdministration GetAssessmentAdministrationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentAdministration</returns>
        ApiResponse<RalvoBexAssessmentAdministration> GetAssessmentAdministrationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetAssessmentAdministrationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetAssessmentAdministrationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentAdministrationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexAssessmentAdministrationKeyChange> KeyChangesAssessmentAdministrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentAdministrationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationKeyChange>> KeyChangesAssessmentAdministrationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministration"></param>
        /// <returns></returns>
        void PostAssessmentAdministration (RalvoBexAssessmentAdministration assessmentAdministration);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministration"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAssessmentAdministrationWithHttpInfo (RalvoBexAssessmentAdministration assessmentAdministration);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentAdministration"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutAssessmentAdministration (string id, RalvoBexAssessmentAdministration assessmentAdministration, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentAdministration"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAssessmentAdministrationWithHttpInfo (string id, RalvoBexAssessmentAdministration assessmentAdministration, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteAssessmentAdministrationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentAdministrationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentAdministrationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentAdministrationDelete>> DeletesAssessmentAdministrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentAdministrationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationDelete>>> DeletesAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="pageToken">Request token to continue pagination (optional)</param>
        /// <param name="pageSize">Request for an specific amount of items per page (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentAdministration&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentAdministration>> GetAssessmentAdministrationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="pageToken">Request token to continue pagination (optional)</param>
        /// <param name="pageSize">Request for an specific amount of items per page (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentAdministration&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentAdministration>>> GetAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of RalvoBexAssessmentAdministration</returns>
        System.Threading.Tasks.Task<RalvoBexAssessmentAdministration> GetAssessmentAdministrationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentAdministration)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentAdministration>> GetAssessmentAdministrationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetAssessmentAdministrationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="administrationIdentifier"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="assigningEducationOrganizationId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAssessmentAdministrationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string administrationIdentifier = null, string assessmentIdentifier = null, string _namespace = null, long? assigningEducationOrganizationId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentAdministrationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentAdministrationKeyChange>> KeyChangesAssessmentAdministrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of results that should be returned. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, \&quot;Total-Count\&quot; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentAdministrationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentAdministrationKeyChange>>> KeyChangesAssessmentAdministrationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministration"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostAssessmentAdministrationAsync (RalvoBexAssessmentAdministration assessmentAdministration);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentAdministration"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentAdministrationAsyncWithHttpInfo (RalvoBexAssessmentAdministration assessmentAdministration);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentAdministration"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutAssessmentAdministrationAsync (string id, RalvoBexAssessmentAdministration assessmentAdministration, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentAdministration"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentAdministrationAsyncWithHttpInfo (string id, RalvoBexAssessmentAdministration assessmentAdministration, string ifMatch = null);
        
    }
}
