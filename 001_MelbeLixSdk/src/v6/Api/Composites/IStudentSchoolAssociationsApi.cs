using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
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
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        void DeleteStudentSchoolAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentSchoolAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationDelete> DeletesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        List<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        ApiResponse<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>RalvoBexStudentSchoolAssociation</returns>
        RalvoBexStudentSchoolAssociation GetStudentSchoolAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentSchoolAssociation</returns>
        ApiResponse<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange> KeyChangesStudentSchoolAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostStudentSchoolAssociation(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentSchoolAssociationWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Updates a resource, and optionally inserts the resource, on a resource identifier. This allows the client to inform the server about the client&#39;s resource identifier conventions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        void PutStudentSchoolAssociation(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource, and optionally inserts the resource, on a resource identifier. This allows the client to inform the server about the client&#39;s resource identifier conventions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentSchoolAssociationWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentSchoolAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the DELETE from removing a resource modified by another consumer. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSchoolAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>> DeletesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version. The datetime of when the resource was deleted is available using the &#39;deletedAt&#39; query string parameter.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationDelete>>> DeletesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexStudentSchoolAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="entryDate"> (optional)</param>
        /// <param name="schoolId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="calendarCode"> (optional)</param>
        /// <param name="schoolYear"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="graduationPlanTypeDescriptor"> (optional)</param>
        /// <param name="graduationSchoolYear"> (optional)</param>
        /// <param name="classOfSchoolYear"> (optional)</param>
        /// <param name="entryGradeLevelReasonDescriptor"> (optional)</param>
        /// <param name="entryTypeDescriptor"> (optional)</param>
        /// <param name="exitWithdrawTypeDescriptor"> (optional)</param>
        /// <param name="entryGradeLevelDescriptor"> (optional)</param>
        /// <param name="residencyStatusDescriptor"> (optional)</param>
        /// <param name="employedWhileEnrolled"> (optional)</param>
        /// <param name="exitWithdrawDate"> (optional)</param>
        /// <param name="fullTimeEquivalency"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="primarySchool"> (optional)</param>
        /// <param name="repeatGradeIndicator"> (optional)</param>
        /// <param name="schoolChoiceTransfer"> (optional)</param>
        /// <param name="termCompletionIndicator"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudentSchoolAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSchoolAssociation>>> GetStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? entryDate = null, int? schoolId = null, string studentUniqueId = null, string calendarCode = null, int? schoolYear = null, int? educationOrganizationId = null, string graduationPlanTypeDescriptor = null, int? graduationSchoolYear = null, int? classOfSchoolYear = null, string entryGradeLevelReasonDescriptor = null, string entryTypeDescriptor = null, string exitWithdrawTypeDescriptor = null, string entryGradeLevelDescriptor = null, string residencyStatusDescriptor = null, bool? employedWhileEnrolled = null, DateTime? exitWithdrawDate = null, double? fullTimeEquivalency = null, string id = null, bool? primarySchool = null, bool? repeatGradeIndicator = null, bool? schoolChoiceTransfer = null, bool? termCompletionIndicator = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of RalvoBexStudentSchoolAssociation</returns>
        System.Threading.Tasks.Task<RalvoBexStudentSchoolAssociation> GetStudentSchoolAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using &#x60;GET&#x60;).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexStudentSchoolAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSchoolAssociation>> GetStudentSchoolAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>> KeyChangesStudentSchoolAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves changes to the key values of resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates that snapshot based retrieval is being used for this request. This parameter is ignored if the API host doesn&#39;t support this type of operation. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentSchoolAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAssociationKeyChange>>> KeyChangesStudentSchoolAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentSchoolAssociationAsync(RalvoBexStudentSchoolAssociation studentSchoolAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSchoolAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolAssociation studentSchoolAssociation);
        /// <summary>
        /// Updates a resource, and optionally inserts the resource, on a resource identifier. This allows the client to inform the server about the client&#39;s resource identifier conventions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentSchoolAssociationAsync(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);

        /// <summary>
        /// Updates a resource, and optionally inserts the resource, on a resource identifier. This allows the client to inform the server about the client&#39;s resource identifier conventions.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The ETag header value used to prevent the update from overwriting a record previously changed by someone else. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSchoolAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAssociation studentSchoolAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }

}
