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
    public interface IStudentEarlyLearningProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns></returns>
        void DeleteStudentEarlyLearningProgramAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>TrackedChangesNeStudentEarlyLearningProgramAssociationDelete</returns>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete> DeletesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesNeStudentEarlyLearningProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>List&lt;NeStudentEarlyLearningProgramAssociation&gt;</returns>
        List<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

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
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of List&lt;NeStudentEarlyLearningProgramAssociation&gt;</returns>
        ApiResponse<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>NeStudentEarlyLearningProgramAssociation</returns>
        NeStudentEarlyLearningProgramAssociation GetStudentEarlyLearningProgramAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of NeStudentEarlyLearningProgramAssociation</returns>
        ApiResponse<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentEarlyLearningProgramAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentEarlyLearningProgramAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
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
        /// <returns>TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange</returns>
        List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange> KeyChangesStudentEarlyLearningProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <returns></returns>
        void PostStudentEarlyLearningProgramAssociation (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentEarlyLearningProgramAssociationWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns></returns>
        void PutStudentEarlyLearningProgramAssociation (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentEarlyLearningProgramAssociationWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentEarlyLearningProgramAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentEarlyLearningProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of TrackedChangesNeStudentEarlyLearningProgramAssociationDelete</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>> DeletesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeStudentEarlyLearningProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationDelete>>> DeletesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of List&lt;NeStudentEarlyLearningProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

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
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;NeStudentEarlyLearningProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<NeStudentEarlyLearningProgramAssociation>>> GetStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of NeStudentEarlyLearningProgramAssociation</returns>
        System.Threading.Tasks.Task<NeStudentEarlyLearningProgramAssociation> GetStudentEarlyLearningProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value from the Etag header of a previous GET call. The resource will be returned only if it has been modified. (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (NeStudentEarlyLearningProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<NeStudentEarlyLearningProgramAssociation>> GetStudentEarlyLearningProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentEarlyLearningProgramAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Partitions with static min and max change version that can be used to divide LMS sync  effort into separate jobs. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">The preferred number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyLearningSettingDescriptor"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot">Indicates if snapshot cache should be used. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentEarlyLearningProgramAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyLearningSettingDescriptor = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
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
        /// <returns>Task of TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>> KeyChangesStudentEarlyLearningProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeStudentEarlyLearningProgramAssociationKeyChange>>> KeyChangesStudentEarlyLearningProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentEarlyLearningProgramAssociationAsync (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentEarlyLearningProgramAssociationAsync (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentEarlyLearningProgramAssociation"></param>
        /// <param name="ifMatch">To prevent the record from being overwritten by a different source, pass in the value of the latest LastModifiedDate field from the GET operation of the resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentEarlyLearningProgramAssociationAsyncWithHttpInfo (string id, NeStudentEarlyLearningProgramAssociation studentEarlyLearningProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
