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
    public partial interface ISourceSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void DeleteSourceSystemDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSourceSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexSourceSystemDescriptor> DeletesSourceSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSourceSystemDescriptor>> DeletesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSourceSystemDescriptor</returns>
        ApiResponse<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource to be created.</param>
        void PostSourceSystemDescriptor(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSourceSystemDescriptorWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The updated JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void PutSourceSystemDescriptor(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The updated JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSourceSystemDescriptorWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSourceSystemDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSourceSystemDescriptor>> DeletesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSourceSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSourceSystemDescriptor>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexSourceSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSourceSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sourceSystemDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of RalvoBexSourceSystemDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSourceSystemDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSourceSystemDescriptorAsync(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSourceSystemDescriptorAsyncWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The updated JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSourceSystemDescriptorAsync(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sourceSystemDescriptor">The updated JSON representation of the &#x60;RalvoBexSourceSystemDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSourceSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
