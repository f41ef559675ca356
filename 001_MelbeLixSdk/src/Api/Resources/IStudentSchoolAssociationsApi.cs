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
    public interface IStudentSchoolAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns></returns>
        void DeleteStudentSchoolAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used to specify the page token to retrieve. Refer to the 'X-Next-Page-Token' header in the previous GET request. Required if pageSize is specified. (optional)</param>
        /// <param name="pageSize">Used to specify the count of resources per page. If not specified, the API server will replace it with an internal value. Required if pageToken is specified. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used to specify the page token to retrieve. Refer to the 'X-Next-Page-Token' header in the previous GET request. Required if pageSize is specified. (optional)</param>
        /// <param name="pageSize">Used to specify the count of resources per page. If not specified, the API server will replace it with an internal value. Required if pageToken is specified. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>RalvoBexStudentSchoolAssociation</returns>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAssociation</returns>
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves the partition boundaries for the resource collection.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Requested partition number. Must be greater than or equal to 1 and less than or equal to partition count. Skip this parameter for returning first partition. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetStudentSchoolAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the partition boundaries for the resource collection.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Requested partition number. Must be greater than or equal to 1 and less than or equal to partition count. Skip this parameter for returning first partition. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetStudentSchoolAssociationsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves change version and identifier values for resources that have had their natural key values updated.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves change version and identifier values for resources that have had their natural key values updated.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostStudentSchoolAssociation (RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns></returns>
        void PutStudentSchoolAssociation (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task DeleteStudentSchoolAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used to specify the page token to retrieve. Refer to the 'X-Next-Page-Token' header in the previous GET request. Required if pageSize is specified. (optional)</param>
        /// <param name="pageSize">Used to specify the count of resources per page. If not specified, the API server will replace it with an internal value. Required if pageToken is specified. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves specific resources using the resource’s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">Used to specify the page token to retrieve. Refer to the 'X-Next-Page-Token' header in the previous GET request. Required if pageSize is specified. (optional)</param>
        /// <param name="pageSize">Used to specify the count of resources per page. If not specified, the API server will replace it with an internal value. Required if pageToken is specified. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAssociation&gt;)</returns>
        Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAssociation</returns>
        Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAssociation)</returns>
        Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves the partition boundaries for the resource collection.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Requested partition number. Must be greater than or equal to 1 and less than or equal to partition count. Skip this parameter for returning first partition. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        Task<InlineResponse200> GetStudentSchoolAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the partition boundaries for the resource collection.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Requested partition number. Must be greater than or equal to 1 and less than or equal to partition count. Skip this parameter for returning first partition. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="nextYearSchoolId"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="enrollmentTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="nextYearGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="schoolChoiceBasisDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoice"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        Task<ApiResponse<InlineResponse200>> GetStudentSchoolAssociationsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? entryDate = null, long? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, long? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, long? nextYearSchoolId = null, int? classOfSchoolYear = null, string enrollmentTypeDescriptor = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string nextYearGradeLevelDescriptor = null, string residencyStatusDescriptor = null, string schoolChoiceBasisDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoice = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, bool? useSnapshot = null);
        /// <summary>
        /// Retrieves change version and identifier values for resources that have had their natural key values updated.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves change version and identifier values for resources that have had their natural key values updated.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. The default behavior is to use snapshot when snapshot identifier is passed. The consumers can turn this off by setting the value to &#39;false&#39; (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostStudentSchoolAssociationAsync (RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo (RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>Task of void</returns>
        Task PutStudentSchoolAssociationAsync (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="studentSchoolAssociation">The JSON representation of the \&quot;studentSchoolAssociation\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
