using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// All parameters default to null, and C# binds defaults from the type the call goes through. A
    /// call made through this interface sends null for every omitted argument, whatever defaults an
    /// implementing class declares.
    /// </summary>
    public interface IStudentParentAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        void DeleteStudentParentAssociationById(string id, string ifMatch = null);

        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// ApiResponse of Object(void)
        ApiResponse<object> DeleteStudentParentAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of TrackedChangesRalvoBexStudentParentAssociationDelete
        List<TrackedChangesRalvoBexStudentParentAssociationDelete> DeletesStudentParentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of TrackedChangesRalvoBexStudentParentAssociationDelete
        ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of RalvoBexStudentParentAssociation
        List<RalvoBexStudentParentAssociation> GetStudentParentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);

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
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of RalvoBexStudentParentAssociation
        ApiResponse<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// RalvoBexStudentParentAssociation
        RalvoBexStudentParentAssociation GetStudentParentAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of RalvoBexStudentParentAssociation
        ApiResponse<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// List of TrackedChangesRalvoBexStudentParentAssociationKeyChange
        List<TrackedChangesRalvoBexStudentParentAssociationKeyChange> KeyChangesStudentParentAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// ApiResponse of List of TrackedChangesRalvoBexStudentParentAssociationKeyChange
        ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Represents the 'StudentParentAssociation' resource.
        void PostStudentParentAssociation(RalvoBexStudentParentAssociation studentParentAssociation);

        /// Thrown when fails to make API call
        /// Represents the 'StudentParentAssociation' resource.
        /// ApiResponse of Object(void)
        ApiResponse<object> PostStudentParentAssociationWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation);
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Represents the 'StudentParentAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        void PutStudentParentAssociation(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);

        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Represents the 'StudentParentAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// ApiResponse of Object(void)
        ApiResponse<object> PutStudentParentAssociationWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of void
        System.Threading.Tasks.Task DeleteStudentParentAssociationByIdAsync(string id, string ifMatch = null);

        /// Deletes an existing resource using the resource identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentParentAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of TrackedChangesRalvoBexStudentParentAssociationDelete
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationDelete>> DeletesStudentParentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves deleted resources based on change version.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of TrackedChangesRalvoBexStudentParentAssociationDelete)
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationDelete>>> DeletesStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of RalvoBexStudentParentAssociation
        System.Threading.Tasks.Task<List<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);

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
        /// (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of RalvoBexStudentParentAssociation)
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentParentAssociation>>> GetStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string studentUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, string id = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string snapshotIdentifier = null);
        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of RalvoBexStudentParentAssociation
        System.Threading.Tasks.Task<RalvoBexStudentParentAssociation> GetStudentParentAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// Retrieves a specific resource using the resource's identifier.
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Retrieves a resource version of the resource based on the ETag of a previously retrieved resource. (optional)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (RalvoBexStudentParentAssociation)
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentParentAssociation>> GetStudentParentAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of List of TrackedChangesRalvoBexStudentParentAssociationKeyChange
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>> KeyChangesStudentParentAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// Retrieves key changes when resource's natural key values change.
        /// Thrown when fails to make API call
        /// Indicates how many items should be skipped before returning results. (optional)
        /// Indicates the maximum number of items that should be returned in the results. (optional, default to 25)
        /// Sets a minimum version of the change in the change processing order. (optional)
        /// Sets a maximum version of the change in the change processing order. (optional)
        /// Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)
        /// Indicates the specific point-in-time of a snapshot read. (optional)
        /// Task of ApiResponse (List of TrackedChangesRalvoBexStudentParentAssociationKeyChange)
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentParentAssociationKeyChange>>> KeyChangesStudentParentAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// Thrown when fails to make API call
        /// Represents the 'StudentParentAssociation' resource.
        /// Task of void
        System.Threading.Tasks.Task PostStudentParentAssociationAsync(RalvoBexStudentParentAssociation studentParentAssociation);

        /// Thrown when fails to make API call
        /// Represents the 'StudentParentAssociation' resource.
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentParentAssociationAsyncWithHttpInfo(RalvoBexStudentParentAssociation studentParentAssociation);
        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Represents the 'StudentParentAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of void
        System.Threading.Tasks.Task PutStudentParentAssociationAsync(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);

        /// Thrown when fails to make API call
        /// Represents the `id`, which is a surrogate identifier.
        /// Represents the 'StudentParentAssociation' resource.
        /// The ETag header value used to prevent the update of out-of-date data. (optional)
        /// Task of ApiResponse
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentParentAssociationAsyncWithHttpInfo(string id, RalvoBexStudentParentAssociation studentParentAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
