using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.CSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void DeleteServiceDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexServiceDescriptor> DeletesServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexServiceDescriptor>> DeletesServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexServiceDescriptor> GetServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        RalvoBexServiceDescriptor GetServiceDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>ApiResponse of RalvoBexServiceDescriptor</returns>
        ApiResponse<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource to be created.</param>
        void PostServiceDescriptor(RalvoBexServiceDescriptor serviceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostServiceDescriptorWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The updated JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void PutServiceDescriptor(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The updated JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutServiceDescriptorWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteServiceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexServiceDescriptor>> DeletesServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexServiceDescriptor>>> DeletesServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexServiceDescriptor>> GetServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexServiceDescriptor>>> GetServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? serviceDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of RalvoBexServiceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexServiceDescriptor> GetServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexServiceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexServiceDescriptor>> GetServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostServiceDescriptorAsync(RalvoBexServiceDescriptor serviceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostServiceDescriptorAsyncWithHttpInfo(RalvoBexServiceDescriptor serviceDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The updated JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutServiceDescriptorAsync(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="serviceDescriptor">The updated JSON representation of the &#x60;RalvoBexServiceDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexServiceDescriptor serviceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
