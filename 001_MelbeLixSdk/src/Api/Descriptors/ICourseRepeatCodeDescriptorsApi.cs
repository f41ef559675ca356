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
    public interface ICourseRepeatCodeDescriptorsApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseRepeatCodeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseRepeatCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>> DeletesCourseRepeatCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>>> DeletesCourseRepeatCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>>> GetCourseRepeatCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of RalvoBexCourseRepeatCodeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexCourseRepeatCodeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        System.Threading.Tasks.Task<InlineResponse200> GetCourseRepeatCodeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetCourseRepeatCodeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>> KeyChangesCourseRepeatCodeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>>> KeyChangesCourseRepeatCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseRepeatCodeDescriptorAsync(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseRepeatCodeDescriptorAsyncWithHttpInfo(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseRepeatCodeDescriptorAsync(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseRepeatCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteCourseRepeatCodeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteCourseRepeatCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete> DeletesCourseRepeatCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorDelete>> DeletesCourseRepeatCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        List<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;RalvoBexCourseRepeatCodeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseRepeatCodeDescriptor>> GetCourseRepeatCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>RalvoBexCourseRepeatCodeDescriptor</returns>
        RalvoBexCourseRepeatCodeDescriptor GetCourseRepeatCodeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used (optional)</param>
        /// <returns>ApiResponse of RalvoBexCourseRepeatCodeDescriptor</returns>
        ApiResponse<RalvoBexCourseRepeatCodeDescriptor> GetCourseRepeatCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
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
        InlineResponse200 GetCourseRepeatCodeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        ApiResponse<InlineResponse200> GetCourseRepeatCodeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange> KeyChangesCourseRepeatCodeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexCourseRepeatCodeDescriptorKeyChange>> KeyChangesCourseRepeatCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <returns></returns>
        void PostCourseRepeatCodeDescriptor(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostCourseRepeatCodeDescriptorWithHttpInfo(RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutCourseRepeatCodeDescriptor(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A universally unique identifier for id. (required)</param>
        /// <param name="courseRepeatCodeDescriptor"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutCourseRepeatCodeDescriptorWithHttpInfo(string id, RalvoBexCourseRepeatCodeDescriptor courseRepeatCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
    }
}
