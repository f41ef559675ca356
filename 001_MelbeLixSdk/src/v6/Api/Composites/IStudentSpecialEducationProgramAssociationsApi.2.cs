using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentSpecialEducationProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteStudentSpecialEducationProgramAssociationById(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete> DeletesStudentSpecialEducationProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string specialEducationSettingDescriptor = default(string), bool? ideaEligibility = default(bool?), DateTime? iepBeginDate = default(DateTime?), DateTime? iepEndDate = default(DateTime?), DateTime? iepReviewDate = default(DateTime?), DateTime? lastEvaluationDate = default(DateTime?), bool? medicallyFragile = default(bool?), bool? multiplyDisabled = default(bool?), double? schoolHoursPerWeek = default(double?), double? specialEducationHoursPerWeek = default(double?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string specialEducationSettingDescriptor = default(string), bool? ideaEligibility = default(bool?), DateTime? iepBeginDate = default(DateTime?), DateTime? iepEndDate = default(DateTime?), DateTime? iepReviewDate = default(DateTime?), DateTime? lastEvaluationDate = default(DateTime?), bool? medicallyFragile = default(bool?), bool? multiplyDisabled = default(bool?), double? schoolHoursPerWeek = default(double?), double? specialEducationHoursPerWeek = default(double?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        RalvoBexStudentSpecialEducationProgramAssociation GetStudentSpecialEducationProgramAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange> KeyChangesStudentSpecialEducationProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostStudentSpecialEducationProgramAssociation(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PostStudentSpecialEducationProgramAssociationWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutStudentSpecialEducationProgramAssociation(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PutStudentSpecialEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = default(string));
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task DeleteStudentSpecialEducationProgramAssociationByIdAsync(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> DeleteStudentSpecialEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>> DeletesStudentSpecialEducationProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationDelete>>> DeletesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string specialEducationSettingDescriptor = default(string), bool? ideaEligibility = default(bool?), DateTime? iepBeginDate = default(DateTime?), DateTime? iepEndDate = default(DateTime?), DateTime? iepReviewDate = default(DateTime?), DateTime? lastEvaluationDate = default(DateTime?), bool? medicallyFragile = default(bool?), bool? multiplyDisabled = default(bool?), double? schoolHoursPerWeek = default(double?), double? specialEducationHoursPerWeek = default(double?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>> GetStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string specialEducationSettingDescriptor = default(string), bool? ideaEligibility = default(bool?), DateTime? iepBeginDate = default(DateTime?), DateTime? iepEndDate = default(DateTime?), DateTime? iepReviewDate = default(DateTime?), DateTime? lastEvaluationDate = default(DateTime?), bool? medicallyFragile = default(bool?), bool? multiplyDisabled = default(bool?), double? schoolHoursPerWeek = default(double?), double? specialEducationHoursPerWeek = default(double?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<RalvoBexStudentSpecialEducationProgramAssociation> GetStudentSpecialEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<RalvoBexStudentSpecialEducationProgramAssociation>> GetStudentSpecialEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>> KeyChangesStudentSpecialEducationProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSpecialEducationProgramAssociationKeyChange>>> KeyChangesStudentSpecialEducationProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task PostStudentSpecialEducationProgramAssociationAsync(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> PostStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task PutStudentSpecialEducationProgramAssociationAsync(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> PutStudentSpecialEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSpecialEducationProgramAssociation studentSpecialEducationProgramAssociation, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
