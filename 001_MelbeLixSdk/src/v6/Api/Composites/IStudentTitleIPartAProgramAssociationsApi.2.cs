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
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete> DeletesStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string titleIPartAParticipantDescriptor = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string titleIPartAParticipantDescriptor = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange> KeyChangesStudentTitleIPartAProgramAssociations(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostStudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutStudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        ApiResponse<Object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = default(string));
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = default(string));

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves deleted resources based on change version.  The DeletedResource objects returned only include the resource URI and an identifier value.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationDelete>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string titleIPartAParticipantDescriptor = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  Note: This GET operation supports the use of pagination parameters (\&quot;offset\&quot; and \&quot;limit\&quot;) to page through large data sets.  Larger response times may be experienced when paging through increasingly larger data sets.  To maintain consistent response times, it is recommended to utilize the minChangeVersion and maxChangeVersion parameters when paging through the full data set.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), DateTime? beginDate = default(DateTime?), int? educationOrganizationId = default(int?), int? programEducationOrganizationId = default(int?), string programName = default(string), string programTypeDescriptor = default(string), string studentUniqueId = default(string), string titleIPartAParticipantDescriptor = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>> KeyChangesStudentTitleIPartAProgramAssociationsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Retrieves all key changes, the changes impacting the unique identifier value, for the impacted resource. 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentTitleIPartAProgramAssociationKeyChange>>> KeyChangesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task PostStudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task PutStudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = default(string));

        /// <summary>
        /// Updates a resource based on the resource identifier.  The \&quot;id\&quot; value is not required in the JSON body.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        Task<ApiResponse<Object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = default(string));
        #endregion Asynchronous Operations
    }
}
