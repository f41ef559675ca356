using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICourseLevelCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseLevelCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseLevelCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>> DeletesCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>>> DeletesCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token used in cursor styled paging.  Will not return results for any updates to data past the timestamp of the initial request. (optional)</param>
        /// <param name="pageSize">The maximum number of items to be returned per call in the sequence of pages. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseLevelCharacteristicDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token used in cursor styled paging.  Will not return results for any updates to data past the timestamp of the initial request. (optional)</param>
        /// <param name="pageSize">The maximum number of items to be returned per call in the sequence of pages. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseLevelCharacteristicDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>>> GetCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of RalvoBexCourseLevelCharacteristicDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCourseLevelCharacteristicDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Set total number of partitions to use for sequencing (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetCourseLevelCharacteristicDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Set total number of partitions to use for sequencing (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCourseLevelCharacteristicDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>> KeyChangesCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>>> KeyChangesCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseLevelCharacteristicDescriptorAsync(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseLevelCharacteristicDescriptorAsync(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteCourseLevelCharacteristicDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteCourseLevelCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete> DeletesCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorDelete>> DeletesCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token used in cursor styled paging.  Will not return results for any updates to data past the timestamp of the initial request. (optional)</param>
        /// <param name="pageSize">The maximum number of items to be returned per call in the sequence of pages. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>List&lt;RalvoBexCourseLevelCharacteristicDescriptor&gt;</returns>
        List<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="pageToken">A continuation token used in cursor styled paging.  Will not return results for any updates to data past the timestamp of the initial request. (optional)</param>
        /// <param name="pageSize">The maximum number of items to be returned per call in the sequence of pages. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseLevelCharacteristicDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>RalvoBexCourseLevelCharacteristicDescriptor</returns>
        RalvoBexCourseLevelCharacteristicDescriptor GetCourseLevelCharacteristicDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of RalvoBexCourseLevelCharacteristicDescriptor</returns>
        ApiResponse<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Set total number of partitions to use for sequencing (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetCourseLevelCharacteristicDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number">Set total number of partitions to use for sequencing (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="codeValue">The code value for the entity. (optional)</param>
        /// <param name="description">The description of the code or abbreviation. (optional)</param>
        /// <param name="effectiveBeginDate">The date the code is first available for use. (optional)</param>
        /// <param name="effectiveEndDate">The last date the code is available for use. When there is no associated date, then the code is always available for use. (optional)</param>
        /// <param name="id">(optional)</param>
        /// <param name="_namespace">(optional)</param>
        /// <param name="shortDescription">The short description of the code or abbreviation. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetCourseLevelCharacteristicDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange> KeyChangesCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseLevelCharacteristicDescriptorKeyChange>> KeyChangesCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <returns></returns>
        void PostCourseLevelCharacteristicDescriptor(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostCourseLevelCharacteristicDescriptorWithHttpInfo(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutCourseLevelCharacteristicDescriptor(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseLevelCharacteristicDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutCourseLevelCharacteristicDescriptorWithHttpInfo(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
    }
}
