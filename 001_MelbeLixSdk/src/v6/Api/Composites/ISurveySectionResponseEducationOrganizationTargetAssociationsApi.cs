using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISurveySectionResponseEducationOrganizationTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteSurveySectionResponseEducationOrganizationTargetAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete> DeletesSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation GetSurveySectionResponseEducationOrganizationTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <returns></returns>
        void PostSurveySectionResponseEducationOrganizationTargetAssociation(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutSurveySectionResponseEducationOrganizationTargetAssociation(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSurveySectionResponseEducationOrganizationTargetAssociationWithHttpInfo(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationDelete>>> DeletesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="surveyIdentifier"> (optional)</param>
        /// <param name="surveyResponseIdentifier"> (optional)</param>
        /// <param name="surveySectionTitle"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>>> GetSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Depending on the version of XSD used to generate the API, a wide variety of API versions will be supported. Please see https://techdocs.ralvobex.org/pages/resources for information about the various versions of the XSD. (NOTE: If ETags are enabled, subsequent GET calls will return 100% valid API Specification, but they will not return any results (i.e. the Response body is empty) once the &#x60;If-None-Match&#x60; parameter matches the record&#39;s current ETag. Fully compliant API clients (ref: https://github.com/RalvoBex-Alliance-OSS/RalvoBex-ODS-Implementation/issues/82) will NOT receive any results once the ETag matches the latest record causing &#x60;NotFoundException&lt;T&gt;&#x60; errors.)
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation>> GetSurveySectionResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseEducationOrganizationTargetAssociationKeyChange>>> KeyChangesSurveySectionResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostSurveySectionResponseEducationOrganizationTargetAssociationAsync(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutSurveySectionResponseEducationOrganizationTargetAssociationAsync(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="NetRalvoBexApiException"> Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="surveySectionResponseEducationOrganizationTargetAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponseEducationOrganizationTargetAssociation surveySectionResponseEducationOrganizationTargetAssociation, string ifMatch = null);
    }
}
