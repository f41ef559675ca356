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
    public interface IAssessmentBatteryPartsApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteAssessmentBatteryPartById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAssessmentBatteryPartByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentBatteryPartDelete&gt;</returns>
        List<TrackedChangesRalvoBexAssessmentBatteryPartDelete> DeletesAssessmentBatteryParts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentBatteryPartDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentBatteryPartDelete>> DeletesAssessmentBatteryPartsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>List&lt;RalvoBexAssessmentBatteryPart&gt;</returns>
        List<RalvoBexAssessmentBatteryPart> GetAssessmentBatteryParts (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);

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
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAssessmentBatteryPart&gt;</returns>
        ApiResponse<List<RalvoBexAssessmentBatteryPart>> GetAssessmentBatteryPartsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>RalvoBexAssessmentBatteryPart</returns>
        RalvoBexAssessmentBatteryPart GetAssessmentBatteryPartsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of RalvoBexAssessmentBatteryPart</returns>
        ApiResponse<RalvoBexAssessmentBatteryPart> GetAssessmentBatteryPartsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetAssessmentBatteryPartsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetAssessmentBatteryPartsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexAssessmentBatteryPartKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexAssessmentBatteryPartKeyChange> KeyChangesAssessmentBatteryParts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAssessmentBatteryPartKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentBatteryPartKeyChange>> KeyChangesAssessmentBatteryPartsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentBatteryPart"></param>
        /// <returns></returns>
        void PostAssessmentBatteryPart (RalvoBexAssessmentBatteryPart assessmentBatteryPart);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentBatteryPart"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAssessmentBatteryPartWithHttpInfo (RalvoBexAssessmentBatteryPart assessmentBatteryPart);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentBatteryPart"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutAssessmentBatteryPart (string id, RalvoBexAssessmentBatteryPart assessmentBatteryPart, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentBatteryPart"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAssessmentBatteryPartWithHttpInfo (string id, RalvoBexAssessmentBatteryPart assessmentBatteryPart, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteAssessmentBatteryPartByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentBatteryPartByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentBatteryPartDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentBatteryPartDelete>> DeletesAssessmentBatteryPartsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentBatteryPartDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentBatteryPartDelete>>> DeletesAssessmentBatteryPartsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAssessmentBatteryPart&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentBatteryPart>> GetAssessmentBatteryPartsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);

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
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAssessmentBatteryPart&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentBatteryPart>>> GetAssessmentBatteryPartsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of RalvoBexAssessmentBatteryPart</returns>
        System.Threading.Tasks.Task<RalvoBexAssessmentBatteryPart> GetAssessmentBatteryPartsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAssessmentBatteryPart)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentBatteryPart>> GetAssessmentBatteryPartsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetAssessmentBatteryPartsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The partition to return.  0 is the first partition.  (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion. (optional)</param>
        /// <param name="assessmentBatteryPartName"> (optional)</param>
        /// <param name="assessmentIdentifier"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether the request should refer to a snapshot (only if the instance has snapshot functionality enabled). (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAssessmentBatteryPartsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string assessmentBatteryPartName = null, string assessmentIdentifier = null, string _namespace = null, string id = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAssessmentBatteryPartKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentBatteryPartKeyChange>> KeyChangesAssessmentBatteryPartsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAssessmentBatteryPartKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentBatteryPartKeyChange>>> KeyChangesAssessmentBatteryPartsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentBatteryPart"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostAssessmentBatteryPartAsync (RalvoBexAssessmentBatteryPart assessmentBatteryPart);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="assessmentBatteryPart"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentBatteryPartAsyncWithHttpInfo (RalvoBexAssessmentBatteryPart assessmentBatteryPart);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentBatteryPart"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutAssessmentBatteryPartAsync (string id, RalvoBexAssessmentBatteryPart assessmentBatteryPart, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="assessmentBatteryPart"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentBatteryPartAsyncWithHttpInfo (string id, RalvoBexAssessmentBatteryPart assessmentBatteryPart, string ifMatch = null);
        
    }
}
