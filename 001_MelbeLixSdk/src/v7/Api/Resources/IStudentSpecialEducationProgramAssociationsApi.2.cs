using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.v7.Models.Resources;
using System.Threading.Tasks;


namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn't exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteStudentSpecialEducationProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// **Retrieves deleted resources based on change version.** The DELETES operation is used to retrieve deleted resources.  These are records that were deleted beyond the 3 week deleted tracking limit.Please note that *\&quot;this deleted tracking limit is a system-wide setting, which can be increased to serve your needs by contacting your Dev Ops team.\&quot; Src: Confluence v3.1 Technical Suite Resource Guide
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// **Retrieves deleted resources based on change version.** The DELETES operation is used to retrieve deleted resources.  These are records that were deleted beyond the 3 week deleted tracking limit.Please note that *\&quot;this deleted tracking limit is a system-wide setting, which can be increased to serve your needs by contacting your Dev Ops team.\&quot; Src: Confluence v3.1 Technical Suite Resource Guide
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (/students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">optional parameter indicating a search key to resume processing and avoid return of previous page results (optional)</param>
        /// <param name="pageSize">optional parameter indication number of records to return for this page. Defaults to limit parameter if set. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (/students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">optional parameter indicating a search key to resume processing and avoid return of previous page results (optional)</param>
        /// <param name="pageSize">optional parameter indication number of records to return for this page. Defaults to limit parameter if set. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation (/Students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexStudentSpecialEducationProgramAssociation</returns>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation (/Students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific partitions using the resource&#39;s property values, using the \&quot;Get\&quot; pattern.  This GET operation (/students/partitions) is used to retrieve partitions of the resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentSpecialEducationProgramAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific partitions using the resource&#39;s property values, using the \&quot;Get\&quot; pattern.  This GET operation (/students/partitions) is used to retrieve partitions of the resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// **Retrieves key changes.** The KeyChanges operation is used to retrieve changed key values for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// **Retrieves key changes.** The KeyChanges operation is used to retrieve changed key values for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <returns></returns>
        void PostStudentSpecialEducationProgramAssociation(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostStudentSpecialEducationProgramAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutStudentSpecialEducationProgramAssociation(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutStudentSpecialEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.  The DELETE operation is used to delete an existing resource by identifier.  If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// **Retrieves deleted resources based on change version.** The DELETES operation is used to retrieve deleted resources.  These are records that were deleted beyond the 3 week deleted tracking limit.Please note that *\&quot;this deleted tracking limit is a system-wide setting, which can be increased to serve your needs by contacting your Dev Ops team.\&quot; Src: Confluence v3.1 Technical Suite Resource Guide
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// **Retrieves deleted resources based on change version.** The DELETES operation is used to retrieve deleted resources.  These are records that were deleted beyond the 3 week deleted tracking limit.Please note that *\&quot;this deleted tracking limit is a system-wide setting, which can be increased to serve your needs by contacting your Dev Ops team.\&quot; Src: Confluence v3.1 Technical Suite Resource Guide
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (/students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">optional parameter indicating a search key to resume processing and avoid return of previous page results (optional)</param>
        /// <param name="pageSize">optional parameter indication number of records to return for this page. Defaults to limit parameter if set. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (/students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">optional parameter indicating a search key to resume processing and avoid return of previous page results (optional)</param>
        /// <param name="pageSize">optional parameter indication number of records to return for this page. Defaults to limit parameter if set. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSpecialEducationProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation (/Students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexStudentSpecialEducationProgramAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).  This GET operation (/Students/{id}) is used to retrieve a single resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSpecialEducationProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific partitions using the resource&#39;s property values, using the \&quot;Get\&quot; pattern.  This GET operation (/students/partitions) is used to retrieve partitions of the resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetStudentSpecialEducationProgramAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific partitions using the resource&#39;s property values, using the \&quot;Get\&quot; pattern.  This GET operation (/students/partitions) is used to retrieve partitions of the resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Number of partitions (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="specialEducationExitReasonDescriptor"> (optional)</param>
        /// <param name="specialEducationSettingDescriptor"> (optional)</param>
        /// <param name="ideaEligibility"> (optional)</param>
        /// <param name="iepBeginDate"> (optional)</param>
        /// <param name="iepEndDate"> (optional)</param>
        /// <param name="iepReviewDate"> (optional)</param>
        /// <param name="lastEvaluationDate"> (optional)</param>
        /// <param name="medicallyFragile"> (optional)</param>
        /// <param name="multiplyDisabled"> (optional)</param>
        /// <param name="reductionInHoursPerWeekComparedToPeers"> (optional)</param>
        /// <param name="schoolHoursPerWeek"> (optional)</param>
        /// <param name="shortenedSchoolDayIndicator"> (optional)</param>
        /// <param name="specialEducationExitDate"> (optional)</param>
        /// <param name="specialEducationExitExplained"> (optional)</param>
        /// <param name="specialEducationHoursPerWeek"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="servedOutsideOfRegularSession"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetStudentSpecialEducationProgramAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? beginDate = null, long? educationOrganizationId = null, long? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string specialEducationExitReasonDescriptor = null, string specialEducationSettingDescriptor = null, bool? ideaEligibility = null, DateTime? iepBeginDate = null, DateTime? iepEndDate = null, DateTime? iepReviewDate = null, DateTime? lastEvaluationDate = null, bool? medicallyFragile = null, bool? multiplyDisabled = null, double? reductionInHoursPerWeekComparedToPeers = null, double? schoolHoursPerWeek = null, bool? shortenedSchoolDayIndicator = null, DateTime? specialEducationExitDate = null, string specialEducationExitExplained = null, double? specialEducationHoursPerWeek = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string id = null, bool? servedOutsideOfRegularSession = null, bool? useSnapshot = null);
        /// <summary>
        /// **Retrieves key changes.** The KeyChanges operation is used to retrieve changed key values for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// **Retrieves key changes.** The KeyChanges operation is used to retrieve changed key values for resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x27;Total-Count&#x27; header of the response.  If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSpecialEducationProgramAssociationAsync(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSpecialEducationProgramAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);

        /// <summary>
        /// Creates or updates a resource identified by the client.  This PUT operation (/students/{id}) is used to create or update a student by supplied id.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="studentSpecialEducationProgramAssociation"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = null);
    }

}
