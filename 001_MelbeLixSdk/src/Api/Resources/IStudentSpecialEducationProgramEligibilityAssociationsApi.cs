using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSpecialEducationProgramEligibilityAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete a resource item that matches the resource id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeleteStudentSpecialEducationProgramEligibilityAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Delete a resource item that matches the resource id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentSpecialEducationProgramEligibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete> DeletesStudentSpecialEducationProgramEligibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete>> DeletesStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="pageToken">A string token that identifies a specific position (\&quot;starting\&quot; position) in the result set reflecting the last page of the previous results. Use only in combination with pageSize to retrieve result pages independently of absolute offset and total count.  This value is returned by APIs in a &#39;pageToken&#39; property on a response object in case that object contains result pages reflecting that a paging has been applied. If the pageSize parameter is specified, but the pageToken parameter is not specified, then a API-specific default page token is recognized by the API automatically. (optional)</param>
        /// <param name="pageSize">Specifies last page result size or paging size. Use only in combination with pageToken to retrieve result pages independently of absolute offset and total count.  The last page size may be smaller than the size requested if insufficient results are available after the designations position.  If the pageToken parameter is specified, but the pageSize parameter is not specified, then a API-specific default page size is recognized by the API automatically. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSpecialEducationProgramEligibilityAssociation&gt;</returns>
        List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> GetStudentSpecialEducationProgramEligibilityAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="pageToken">A string token that identifies a specific position (\&quot;starting\&quot; position) in the result set reflecting the last page of the previous results. Use only in combination with pageSize to retrieve result pages independently of absolute offset and total count.  This value is returned by APIs in a &#39;pageToken&#39; property on a response object in case that object contains result pages reflecting that a paging has been applied. If the pageSize parameter is specified, but the pageToken parameter is not specified, then a API-specific default page token is recognized by the API automatically. (optional)</param>
        /// <param name="pageSize">Specifies last page result size or paging size. Use only in combination with pageToken to retrieve result pages independently of absolute offset and total count.  The last page size may be smaller than the size requested if insufficient results are available after the designations position.  If the pageToken parameter is specified, but the pageSize parameter is not specified, then a API-specific default page size is recognized by the API automatically. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSpecialEducationProgramEligibilityAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>> GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);
        /// <summary>
        /// The system that provides the data collection or presentation layer to the user.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>RalvoBexStudentSpecialEducationProgramEligibilityAssociation</returns>
        RalvoBexStudentSpecialEducationProgramEligibilityAssociation GetStudentSpecialEducationProgramEligibilityAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// The system that provides the data collection or presentation layer to the user.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSpecialEducationProgramEligibilityAssociation</returns>
        ApiResponse<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> GetStudentSpecialEducationProgramEligibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partitions for synchronization of specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions requested (optional, default to 8)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentSpecialEducationProgramEligibilityAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partitions for synchronization of specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions requested (optional, default to 8)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentSpecialEducationProgramEligibilityAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange> KeyChangesStudentSpecialEducationProgramEligibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation"></param>
        /// <returns></returns>
        void PostStudentSpecialEducationProgramEligibilityAssociation(RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSpecialEducationProgramEligibilityAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation);
        /// <summary>
        /// Updates a resource.  This POST operation is used to update a resource on the server where the natural key values are changed (i.e. a new resource is not created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation">The updated resource object that will supersede the existing resource in the database, if it exists.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutStudentSpecialEducationProgramEligibilityAssociation(string id, RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource.  This POST operation is used to update a resource on the server where the natural key values are changed (i.e. a new resource is not created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation">The updated resource object that will supersede the existing resource in the database, if it exists.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSpecialEducationProgramEligibilityAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Delete a resource item that matches the resource id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramEligibilityAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Delete a resource item that matches the resource id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSpecialEducationProgramEligibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete>> DeletesStudentSpecialEducationProgramEligibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationDelete>>> DeletesStudentSpecialEducationProgramEligibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="pageToken">A string token that identifies a specific position (\&quot;starting\&quot; position) in the result set reflecting the last page of the previous results. Use only in combination with pageSize to retrieve result pages independently of absolute offset and total count.  This value is returned by APIs in a &#39;pageToken&#39; property on a response object in case that object contains result pages reflecting that a paging has been applied. If the pageSize parameter is specified, but the pageToken parameter is not specified, then a API-specific default page token is recognized by the API automatically. (optional)</param>
        /// <param name="pageSize">Specifies last page result size or paging size. Use only in combination with pageToken to retrieve result pages independently of absolute offset and total count.  The last page size may be smaller than the size requested if insufficient results are available after the designations position.  If the pageToken parameter is specified, but the pageSize parameter is not specified, then a API-specific default page size is recognized by the API automatically. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSpecialEducationProgramEligibilityAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>> GetStudentSpecialEducationProgramEligibilityAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="pageToken">A string token that identifies a specific position (\&quot;starting\&quot; position) in the result set reflecting the last page of the previous results. Use only in combination with pageSize to retrieve result pages independently of absolute offset and total count.  This value is returned by APIs in a &#39;pageToken&#39; property on a response object in case that object contains result pages reflecting that a paging has been applied. If the pageSize parameter is specified, but the pageToken parameter is not specified, then a API-specific default page token is recognized by the API automatically. (optional)</param>
        /// <param name="pageSize">Specifies last page result size or paging size. Use only in combination with pageToken to retrieve result pages independently of absolute offset and total count.  The last page size may be smaller than the size requested if insufficient results are available after the designations position.  If the pageToken parameter is specified, but the pageSize parameter is not specified, then a API-specific default page size is recognized by the API automatically. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSpecialEducationProgramEligibilityAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>>> GetStudentSpecialEducationProgramEligibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);
        /// <summary>
        /// The system that provides the data collection or presentation layer to the user.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of RalvoBexStudentSpecialEducationProgramEligibilityAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> GetStudentSpecialEducationProgramEligibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// The system that provides the data collection or presentation layer to the user.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSpecialEducationProgramEligibilityAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>> GetStudentSpecialEducationProgramEligibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves partitions for synchronization of specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions requested (optional, default to 8)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSpecialEducationProgramEligibilityAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves partitions for synchronization of specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions requested (optional, default to 8)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="consentToEvaluationReceivedDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="eligibilityDelayReasonDescriptor"> (optional)</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"> (optional)</param>
        /// <param name="evaluationDelayReasonDescriptor"> (optional)</param>
        /// <param name="ideaPartDescriptor"> (optional)</param>
        /// <param name="consentToEvaluationDate"> (optional)</param>
        /// <param name="eligibilityConferenceDate"> (optional)</param>
        /// <param name="eligibilityDeterminationDate"> (optional)</param>
        /// <param name="eligibilityEvaluationDate"> (optional)</param>
        /// <param name="evaluationCompleteIndicator"> (optional)</param>
        /// <param name="evaluationDelayDays"> (optional)</param>
        /// <param name="evaluationLateReason"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="ideaIndicator"> (optional)</param>
        /// <param name="originalECIServicesDate"> (optional)</param>
        /// <param name="transitionConferenceDate"> (optional)</param>
        /// <param name="transitionNotificationDate"> (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSpecialEducationProgramEligibilityAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? consentToEvaluationReceivedDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string eligibilityDelayReasonDescriptor = null, string eligibilityEvaluationTypeDescriptor = null, string evaluationDelayReasonDescriptor = null, string ideaPartDescriptor = null, DateTime? consentToEvaluationDate = null, DateTime? eligibilityConferenceDate = null, DateTime? eligibilityDeterminationDate = null, DateTime? eligibilityEvaluationDate = null, bool? evaluationCompleteIndicator = null, int? evaluationDelayDays = null, string evaluationLateReason = null, string id = null, bool? ideaIndicator = null, DateTime? originalECIServicesDate = null, DateTime? transitionConferenceDate = null, DateTime? transitionNotificationDate = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramEligibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves key changes based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items that can be returned. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on change versions. Only items which have a change version greater than the value passed will be returned (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on change versions. Only items which have a change version less than the value passed will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">If specified and set to true, uses the Change Query Snapshot Database to respond to the query. If specified, but not set to true, the endpoint will use the operational database. This parameter is for use only by systems which implement support for the RalvoBex ODS API Change Query Snapshot Database feature. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramEligibilityAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramEligibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramEligibilityAssociationAsync(RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSpecialEducationProgramEligibilityAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation);
        /// <summary>
        /// Updates a resource.  This POST operation is used to update a resource on the server where the natural key values are changed (i.e. a new resource is not created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation">The updated resource object that will supersede the existing resource in the database, if it exists.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramEligibilityAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource.  This POST operation is used to update a resource on the server where the natural key values are changed (i.e. a new resource is not created).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSpecialEducationProgramEligibilityAssociation">The updated resource object that will supersede the existing resource in the database, if it exists.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSpecialEducationProgramEligibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramEligibilityAssociation studentSpecialEducationProgramEligibilityAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
