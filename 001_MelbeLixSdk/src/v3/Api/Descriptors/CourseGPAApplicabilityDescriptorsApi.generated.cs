namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Net.Http;
    using System.Threading.Tasks;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Model;
    using MelbeLix.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICourseGPAApplicabilityDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void DeleteCourseGPAApplicabilityDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCourseGPAApplicabilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        List<RalvoBexCourseGPAApplicabilityDescriptor> DeletesCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>> DeletesCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        List<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCourseGPAApplicabilityDescriptor</returns>
        RalvoBexCourseGPAApplicabilityDescriptor GetCourseGPAApplicabilityDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of RalvoBexCourseGPAApplicabilityDescriptor</returns>
        ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        void PostCourseGPAApplicabilityDescriptor(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCourseGPAApplicabilityDescriptorWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void PutCourseGPAApplicabilityDescriptor(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCourseGPAApplicabilityDescriptorWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseGPAApplicabilityDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseGPAApplicabilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseGPAApplicabilityDescriptor>> DeletesCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>>> DeletesCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseGPAApplicabilityDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseGPAApplicabilityDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseGPAApplicabilityDescriptor>>> GetCourseGPAApplicabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseGPAApplicabilityDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCourseGPAApplicabilityDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseGPAApplicabilityDescriptor> GetCourseGPAApplicabilityDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (RalvoBexCourseGPAApplicabilityDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseGPAApplicabilityDescriptor>> GetCourseGPAApplicabilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseGPAApplicabilityDescriptorAsync(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseGPAApplicabilityDescriptorAsync(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseGPAApplicabilityDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseGPAApplicabilityDescriptor courseGPAApplicabilityDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
