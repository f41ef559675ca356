using System;
using System.Collections.Generic;
using RestSharp;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentCommunityProviderLocationAssociationsApi : IApiAccessor
    {
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteStudentCommunityProviderLocationAssociationById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentCommunityProviderLocationAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
        List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete> DeletesStudentCommunityProviderLocationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="enrollmentStatus"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
        List<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="enrollmentStatus"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
        ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
        EdfixcrdcStudentCommunityProviderLocationAssociation GetStudentCommunityProviderLocationAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
        ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
        List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange> KeyChangesStudentCommunityProviderLocationAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostStudentCommunityProviderLocationAssociation(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentCommunityProviderLocationAssociationWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutStudentCommunityProviderLocationAssociation(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentCommunityProviderLocationAssociationWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentCommunityProviderLocationAssociationByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCommunityProviderLocationAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>> DeletesStudentCommunityProviderLocationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationDelete>>> DeletesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="enrollmentStatus"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;</returns>
        System.Threading.Tasks.Task<List<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="beginDate"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="studentUniqueId"> (optional)</param>
        /// <param name="reasonExitedDescriptor"> (optional)</param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="enrollmentStatus"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;EdfixcrdcStudentCommunityProviderLocationAssociation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcStudentCommunityProviderLocationAssociation>>> GetStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? communityProviderId = null, int? communityProviderLocationId = null, string studentUniqueId = null, string reasonExitedDescriptor = null, DateTime? endDate = null, string enrollmentStatus = null, string id = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of EdfixcrdcStudentCommunityProviderLocationAssociation</returns>
        System.Threading.Tasks.Task<EdfixcrdcStudentCommunityProviderLocationAssociation> GetStudentCommunityProviderLocationAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (EdfixcrdcStudentCommunityProviderLocationAssociation)</returns>
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcStudentCommunityProviderLocationAssociation>> GetStudentCommunityProviderLocationAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>> KeyChangesStudentCommunityProviderLocationAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If this is set to false, the &#x60;Total-Count&#x60; header will not be provided. (optional, default to false)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcStudentCommunityProviderLocationAssociationKeyChange>>> KeyChangesStudentCommunityProviderLocationAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentCommunityProviderLocationAssociationAsync(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentCommunityProviderLocationAssociationAsync(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCommunityProviderLocationAssociationAsyncWithHttpInfo(string id, EdfixcrdcStudentCommunityProviderLocationAssociation studentCommunityProviderLocationAssociation, string ifMatch = null);
    }
}
