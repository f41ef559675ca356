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
    public interface IDisciplineActionLengthDifferenceReasonDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void DeleteDisciplineActionLengthDifferenceReasonDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> DeletesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDisciplineActionLengthDifferenceReasonDescriptor(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        void PutDisciplineActionLengthDifferenceReasonDescriptor(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization and indicates the oldest (lowest) change window. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization and indicates the newest (highest) change window. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="disciplineActionLengthDifferenceReasonDescriptorId">A resource identifier that uniquely identifies a resource. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisciplineActionLengthDifferenceReasonDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of RalvoBexDisciplineActionLengthDifferenceReasonDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifNoneMatch">Used to determine if the resource returned by a GET operation has changed since the last get operation. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisciplineActionLengthDifferenceReasonDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that uniquely identifies a resource.</param>
        /// <param name="ifMatch">Used in validating update or delete requests.It is determined by the producer of the resource and MUST change whenever there is a meaningful change in resource state. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
