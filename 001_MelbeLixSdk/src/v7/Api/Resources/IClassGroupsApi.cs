using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Resources;
using MelbeLix.Sdk.Models.Resources;


namespace MelbeLix.Sdk.v7.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IClassGroupsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        void DeleteClassGroupById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteClassGroupByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcClassGroupDelete&gt;</returns>
        List<TrackedChangesEdfixcrdcClassGroupDelete> DeletesClassGroups(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcClassGroupDelete&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcClassGroupDelete>> DeletesClassGroupsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A page token identifying the next page of items to retrieve. If not provided, the first page of items will be returned. (optional)</param>
        /// <param name="pageSize">Specifies the limit to the number of items returned per page. When not provided, a default page size of 25 items will be used. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>List&lt;EdfixcrdcClassGroup&gt;</returns>
        List<EdfixcrdcClassGroup> GetClassGroups(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A page token identifying the next page of items to retrieve. If not provided, the first page of items will be returned. (optional)</param>
        /// <param name="pageSize">Specifies the limit to the number of items returned per page. When not provided, a default page size of 25 items will be used. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>ApiResponse of List&lt;EdfixcrdcClassGroup&gt;</returns>
        ApiResponse<List<EdfixcrdcClassGroup>> GetClassGroupsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>EdfixcrdcClassGroup</returns>
        EdfixcrdcClassGroup GetClassGroupsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>ApiResponse of EdfixcrdcClassGroup</returns>
        ApiResponse<EdfixcrdcClassGroup> GetClassGroupsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetClassGroupsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetClassGroupsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>List&lt;TrackedChangesEdfixcrdcClassGroupKeyChange&gt;</returns>
        List<TrackedChangesEdfixcrdcClassGroupKeyChange> KeyChangesClassGroups(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesEdfixcrdcClassGroupKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesEdfixcrdcClassGroupKeyChange>> KeyChangesClassGroupsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostClassGroup(EdfixcrdcClassGroup classGroup);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostClassGroupWithHttpInfo(EdfixcrdcClassGroup classGroup);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        void PutClassGroup(string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutClassGroupWithHttpInfo(string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteClassGroupByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassGroupByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcClassGroupDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcClassGroupDelete>> DeletesClassGroupsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcClassGroupDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcClassGroupDelete>>> DeletesClassGroupsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A page token identifying the next page of items to retrieve. If not provided, the first page of items will be returned. (optional)</param>
        /// <param name="pageSize">Specifies the limit to the number of items returned per page. When not provided, a default page size of 25 items will be used. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of List&lt;EdfixcrdcClassGroup&gt;</returns>
        System.Threading.Tasks.Task<List<EdfixcrdcClassGroup>> GetClassGroupsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A page token identifying the next page of items to retrieve. If not provided, the first page of items will be returned. (optional)</param>
        /// <param name="pageSize">Specifies the limit to the number of items returned per page. When not provided, a default page size of 25 items will be used. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;EdfixcrdcClassGroup&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcClassGroup>>> GetClassGroupsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of EdfixcrdcClassGroup</returns>
        System.Threading.Tasks.Task<EdfixcrdcClassGroup> GetClassGroupsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of ApiResponse (EdfixcrdcClassGroup)</returns>
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcClassGroup>> GetClassGroupsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetClassGroupsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="classGroupName"> (optional)</param>
        /// <param name="specialNeedsProvidedIndicator"> (optional)</param>
        /// <param name="communityProviderId"> (optional)</param>
        /// <param name="communityProviderLocationId"> (optional)</param>
        /// <param name="serviceDescriptor"> (optional)</param>
        /// <param name="capacity"> (optional)</param>
        /// <param name="daysAvailablePerWeek"> (optional)</param>
        /// <param name="hoursAvailablePerDay"> (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetClassGroupsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string classGroupName = null, bool? specialNeedsProvidedIndicator = null, long? communityProviderId = null, int? communityProviderLocationId = null, string serviceDescriptor = null, int? capacity = null, int? daysAvailablePerWeek = null, double? hoursAvailablePerDay = null, string id = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesEdfixcrdcClassGroupKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcClassGroupKeyChange>> KeyChangesClassGroupsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates whether to use a snapshot (&#39;true&#39;) instead of the production database (&#39;false&#39;). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesEdfixcrdcClassGroupKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcClassGroupKeyChange>>> KeyChangesClassGroupsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostClassGroupAsync(EdfixcrdcClassGroup classGroup);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostClassGroupAsyncWithHttpInfo(EdfixcrdcClassGroup classGroup);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutClassGroupAsync(string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">The previously returned ETag header value, used here to prevent the unsynchronized updating of a resource. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutClassGroupAsyncWithHttpInfo(string id, EdfixcrdcClassGroup classGroup, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
