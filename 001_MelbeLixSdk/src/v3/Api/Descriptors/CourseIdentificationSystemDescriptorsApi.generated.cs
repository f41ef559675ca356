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
    public interface ICourseIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void DeleteCourseIdentificationSystemDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteCourseIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        List<RalvoBexCourseIdentificationSystemDescriptor> DeletesCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> DeletesCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseIdentificationSystemDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        List<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>RalvoBexCourseIdentificationSystemDescriptor</returns>
        RalvoBexCourseIdentificationSystemDescriptor GetCourseIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of RalvoBexCourseIdentificationSystemDescriptor</returns>
        ApiResponse<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        void PostCourseIdentificationSystemDescriptor(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostCourseIdentificationSystemDescriptorWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        void PutCourseIdentificationSystemDescriptor(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutCourseIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseIdentificationSystemDescriptor>> DeletesCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> DeletesCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="courseIdentificationSystemDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseIdentificationSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseIdentificationSystemDescriptor>>> GetCourseIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseIdentificationSystemDescriptorId = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
        /// <returns>Task of RalvoBexCourseIdentificationSystemDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseIdentificationSystemDescriptor> GetCourseIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse (RalvoBexCourseIdentificationSystemDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseIdentificationSystemDescriptor>> GetCourseIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseIdentificationSystemDescriptorAsync(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <param name="id">A resource identifier that uniquely identifies the resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the information has changed since it was read (optional).</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseIdentificationSystemDescriptorAsync(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call.</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseIdentificationSystemDescriptor courseIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
