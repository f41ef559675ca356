using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentEducationOrganizationAssessmentAccommodationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns></returns>
        void DeleteStudentEducationOrganizationAssessmentAccommodationById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentEducationOrganizationAssessmentAccommodationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The DELETES changes API shows the history of deleted resources for an API user. Retrieval of these “tombstone” records are limited to 30 days after a record is deleted, at which time they are automatically purged. To page through the entire 30 day history of changes, continue using the response header for the next page of results until no additional  pages are indicated. Records are returned using ascending change versions. Records with an existing change version can not be modified, so records in subsequent retrievals will never contain lower change versions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete</returns>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete> DeletesStudentEducationOrganizationAssessmentAccommodations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete>> DeletesStudentEducationOrganizationAssessmentAccommodationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Continuous paging large set support (optional)</param>
        /// <param name="pageSize">The page size (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentEducationOrganizationAssessmentAccommodation&gt;</returns>
        List<RalvoBexStudentEducationOrganizationAssessmentAccommodation> GetStudentEducationOrganizationAssessmentAccommodations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Continuous paging large set support (optional)</param>
        /// <param name="pageSize">The page size (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentEducationOrganizationAssessmentAccommodation&gt;</returns>
        ApiResponse<List<RalvoBexStudentEducationOrganizationAssessmentAccommodation>> GetStudentEducationOrganizationAssessmentAccommodationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>RalvoBexStudentEducationOrganizationAssessmentAccommodation</returns>
        RalvoBexStudentEducationOrganizationAssessmentAccommodation GetStudentEducationOrganizationAssessmentAccommodationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentEducationOrganizationAssessmentAccommodation</returns>
        ApiResponse<RalvoBexStudentEducationOrganizationAssessmentAccommodation> GetStudentEducationOrganizationAssessmentAccommodationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentEducationOrganizationAssessmentAccommodationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentEducationOrganizationAssessmentAccommodationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange</returns>
        List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange> KeyChangesStudentEducationOrganizationAssessmentAccommodations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange>> KeyChangesStudentEducationOrganizationAssessmentAccommodationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <returns></returns>
        void PostStudentEducationOrganizationAssessmentAccommodation (RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentEducationOrganizationAssessmentAccommodationWithHttpInfo (RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns></returns>
        void PutStudentEducationOrganizationAssessmentAccommodation (string id, RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentEducationOrganizationAssessmentAccommodationWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationAssessmentAccommodationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEducationOrganizationAssessmentAccommodationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The DELETES changes API shows the history of deleted resources for an API user. Retrieval of these “tombstone” records are limited to 30 days after a record is deleted, at which time they are automatically purged. To page through the entire 30 day history of changes, continue using the response header for the next page of results until no additional  pages are indicated. Records are returned using ascending change versions. Records with an existing change version can not be modified, so records in subsequent retrievals will never contain lower change versions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete>> DeletesStudentEducationOrganizationAssessmentAccommodationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationDelete>>> DeletesStudentEducationOrganizationAssessmentAccommodationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Continuous paging large set support (optional)</param>
        /// <param name="pageSize">The page size (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentEducationOrganizationAssessmentAccommodation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationAssessmentAccommodation>> GetStudentEducationOrganizationAssessmentAccommodationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Continuous paging large set support (optional)</param>
        /// <param name="pageSize">The page size (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentEducationOrganizationAssessmentAccommodation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationAssessmentAccommodation>>> GetStudentEducationOrganizationAssessmentAccommodationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of RalvoBexStudentEducationOrganizationAssessmentAccommodation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationAssessmentAccommodation> GetStudentEducationOrganizationAssessmentAccommodationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentEducationOrganizationAssessmentAccommodation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationAssessmentAccommodation>> GetStudentEducationOrganizationAssessmentAccommodationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentEducationOrganizationAssessmentAccommodationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEducationOrganizationAssessmentAccommodationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? educationOrganizationId = null, string studentUniqueId = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange>> KeyChangesStudentEducationOrganizationAssessmentAccommodationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationAssessmentAccommodationKeyChange>>> KeyChangesStudentEducationOrganizationAssessmentAccommodationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentEducationOrganizationAssessmentAccommodationAsync (RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEducationOrganizationAssessmentAccommodationAsyncWithHttpInfo (RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentEducationOrganizationAssessmentAccommodationAsync (string id, RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEducationOrganizationAssessmentAccommodation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEducationOrganizationAssessmentAccommodationAsyncWithHttpInfo (string id, RalvoBexStudentEducationOrganizationAssessmentAccommodation studentEducationOrganizationAssessmentAccommodation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
