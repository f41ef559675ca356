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
    public interface IDisciplineDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void DeleteDisciplineDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisciplineDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        List<RalvoBexDisciplineDescriptor> DeletesDisciplineDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisciplineDescriptor>> DeletesDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        List<RalvoBexDisciplineDescriptor> GetDisciplineDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>RalvoBexDisciplineDescriptor</returns>
        RalvoBexDisciplineDescriptor GetDisciplineDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisciplineDescriptor</returns>
        ApiResponse<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDisciplineDescriptor(RalvoBexDisciplineDescriptor disciplineDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisciplineDescriptorWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void PutDisciplineDescriptor(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisciplineDescriptorWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisciplineDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineDescriptor>> DeletesDisciplineDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineDescriptor>>> DeletesDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineDescriptor>>> GetDisciplineDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of RalvoBexDisciplineDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisciplineDescriptorAsync(RalvoBexDisciplineDescriptor disciplineDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineDescriptorAsyncWithHttpInfo(RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisciplineDescriptorAsync(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
