using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDisabilityDeterminationSourceTypeDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void DeleteDisabilityDeterminationSourceTypeDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> DeletesDisabilityDeterminationSourceTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDisabilityDeterminationSourceTypeDescriptor(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void PutDisabilityDeterminationSourceTypeDescriptor(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDeterminationSourceTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
