using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    public interface IStudentEarlyChildhoodScreeningProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete&gt;</returns>
        List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete> DeletesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void DeletestudentEarlyChildhoodScreeningProgramAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeletestudentEarlyChildhoodScreeningProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyChildhoodScreenerDescriptor"> (optional)</param>
        /// <param name="earlyChildhoodScreeningExitStatusDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>List&lt;MnStudentEarlyChildhoodScreeningProgramAssociation&gt;</returns>
        List<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyChildhoodScreenerDescriptor"> (optional)</param>
        /// <param name="earlyChildhoodScreeningExitStatusDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>ApiResponse of List&lt;MnStudentEarlyChildhoodScreeningProgramAssociation&gt;</returns>
        ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>MnStudentEarlyChildhoodScreeningProgramAssociation</returns>
        MnStudentEarlyChildhoodScreeningProgramAssociation GetStudentEarlyChildhoodScreeningProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>ApiResponse of MnStudentEarlyChildhoodScreeningProgramAssociation</returns>
        ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange&gt;</returns>
        List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange> KeyChangesStudentEarlyChildhoodScreeningProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PoststudentEarlyChildhoodScreeningProgramAssociation(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PoststudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        void PutstudentEarlyChildhoodScreeningProgramAssociation(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutstudentEarlyChildhoodScreeningProgramAssociationWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationDelete>>> DeletesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletestudentEarlyChildhoodScreeningProgramAssociationByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeletestudentEarlyChildhoodScreeningProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyChildhoodScreenerDescriptor"> (optional)</param>
        /// <param name="earlyChildhoodScreeningExitStatusDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of List&lt;MnStudentEarlyChildhoodScreeningProgramAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="educationOrganizationId"> (optional)</param>
        /// <param name="programEducationOrganizationId"> (optional)</param>
        /// <param name="programName"> (optional)</param>
        /// <param name="programTypeDescriptor"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="earlyChildhoodScreenerDescriptor"> (optional)</param>
        /// <param name="earlyChildhoodScreeningExitStatusDescriptor"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;MnStudentEarlyChildhoodScreeningProgramAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>>> GetStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string earlyChildhoodScreenerDescriptor = null, string earlyChildhoodScreeningExitStatusDescriptor = null, string snapshotIdentifier = null);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of MnStudentEarlyChildhoodScreeningProgramAssociation</returns>
        System.Threading.Tasks.Task<MnStudentEarlyChildhoodScreeningProgramAssociation> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of ApiResponse (MnStudentEarlyChildhoodScreeningProgramAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<MnStudentEarlyChildhoodScreeningProgramAssociation>> GetStudentEarlyChildhoodScreeningProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot identifier that was provided by DMS when snapshot was created (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentEarlyChildhoodScreeningProgramAssociationKeyChange>>> KeyChangesStudentEarlyChildhoodScreeningProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PoststudentEarlyChildhoodScreeningProgramAssociationAsync(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PoststudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation);
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutstudentEarlyChildhoodScreeningProgramAssociationAsync(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);

        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutstudentEarlyChildhoodScreeningProgramAssociationAsyncWithHttpInfo(string id, MnStudentEarlyChildhoodScreeningProgramAssociation studentEarlyChildhoodScreeningProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
