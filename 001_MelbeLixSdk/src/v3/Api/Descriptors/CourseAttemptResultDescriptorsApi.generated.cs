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
    public interface ICourseAttemptResultDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void DeleteCourseAttemptResultDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCourseAttemptResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        List<RalvoBexCourseAttemptResultDescriptor> DeletesCourseAttemptResultDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>> DeletesCourseAttemptResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseAttemptResultDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        List<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCourseAttemptResultDescriptor</returns>
        RalvoBexCourseAttemptResultDescriptor GetCourseAttemptResultDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of RalvoBexCourseAttemptResultDescriptor</returns>
        ApiResponse<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        void PostCourseAttemptResultDescriptor(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCourseAttemptResultDescriptorWithHttpInfo(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void PutCourseAttemptResultDescriptor(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCourseAttemptResultDescriptorWithHttpInfo(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseAttemptResultDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseAttemptResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseAttemptResultDescriptor>> DeletesCourseAttemptResultDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseAttemptResultDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>> DeletesCourseAttemptResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseAttemptResultDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseAttemptResultDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>> GetCourseAttemptResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseAttemptResultDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCourseAttemptResultDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (RalvoBexCourseAttemptResultDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseAttemptResultDescriptorAsync(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseAttemptResultDescriptorAsyncWithHttpInfo(RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseAttemptResultDescriptorAsync(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseAttemptResultDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
