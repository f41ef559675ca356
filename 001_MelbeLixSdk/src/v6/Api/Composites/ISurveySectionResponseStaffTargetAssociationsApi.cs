using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISurveySectionResponseStaffTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteSurveySectionResponseStaffTargetAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSurveySectionResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete> DeletesSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>> DeletesSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
        List<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
        RalvoBexSurveySectionResponseStaffTargetAssociation GetSurveySectionResponseStaffTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
        ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange> KeyChangesSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>> KeyChangesSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <returns></returns>
        void PostSurveySectionResponseStaffTargetAssociation(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSurveySectionResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutSurveySectionResponseStaffTargetAssociation(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSurveySectionResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteSurveySectionResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>> DeletesSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationDelete>>> DeletesSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="staffUniqueId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponseStaffTargetAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>>> GetSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexSurveySectionResponseStaffTargetAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSurveySectionResponseStaffTargetAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>> KeyChangesSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseStaffTargetAssociationKeyChange>>> KeyChangesSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostSurveySectionResponseStaffTargetAssociationAsync(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutSurveySectionResponseStaffTargetAssociationAsync(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseStaffTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
    }
}
