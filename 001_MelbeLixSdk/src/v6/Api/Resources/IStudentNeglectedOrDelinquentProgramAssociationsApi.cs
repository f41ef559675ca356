using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Every parameter here defaults to null. C# takes those defaults from the type a call is made
    /// through, so a call through this interface sends null for any argument left out, even if an
    /// implementing class declares different defaults on its own methods.
    /// </summary>
    public interface IStudentNeglectedOrDelinquentProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        void DeleteStudentNeglectedOrDelinquentProgramAssociationById(string id, string ifMatch = null);

        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// ApiResponse of Object(void)
        ApiResponse<object> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete
        List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete> DeletesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete
        ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> DeletesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);

        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);
        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        RalvoBexStudentNeglectedOrDelinquentProgramAssociation GetStudentNeglectedOrDelinquentProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange
        List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange> KeyChangesStudentNeglectedOrDelinquentProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange
        ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        void PostStudentNeglectedOrDelinquentProgramAssociation(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);

        /// Thrown when fails to make API call
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// ApiResponse of Object(void)
        ApiResponse<object> PostStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        void PutStudentNeglectedOrDelinquentProgramAssociation(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);

        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// ApiResponse of Object(void)
        ApiResponse<object> PutStudentNeglectedOrDelinquentProgramAssociationWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of void
        System.Threading.Tasks.Task DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentNeglectedOrDelinquentProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete)
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationDelete>>> DeletesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        System.Threading.Tasks.Task<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);

        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of RalvoBexStudentNeglectedOrDelinquentProgramAssociation)
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>>> GetStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string neglectedOrDelinquentProgramDescriptor = null, string elaProgressLevelDescriptor = null, string mathematicsProgressLevelDescriptor = null, string snapshotIdentifier = null);
        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of RalvoBexStudentNeglectedOrDelinquentProgramAssociation
        System.Threading.Tasks.Task<RalvoBexStudentNeglectedOrDelinquentProgramAssociation> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (RalvoBexStudentNeglectedOrDelinquentProgramAssociation)
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentNeglectedOrDelinquentProgramAssociation>> GetStudentNeglectedOrDelinquentProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange)
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentNeglectedOrDelinquentProgramAssociationKeyChange>>> KeyChangesStudentNeglectedOrDelinquentProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// Task of void
        System.Threading.Tasks.Task PostStudentNeglectedOrDelinquentProgramAssociationAsync(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);

        /// Thrown when fails to make API call
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation);
        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of void
        System.Threading.Tasks.Task PutStudentNeglectedOrDelinquentProgramAssociationAsync(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);

        /// Thrown when fails to make API call
        /// Specifies the identifier of the existing resource.
        /// Represents the 'RalvoBexStudentNeglectedOrDelinquentProgramAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentNeglectedOrDelinquentProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentNeglectedOrDelinquentProgramAssociation studentNeglectedOrDelinquentProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
