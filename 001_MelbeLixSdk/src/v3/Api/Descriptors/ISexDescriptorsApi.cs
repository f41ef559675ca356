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
    public partial interface ISexDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void DeleteSexDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSexDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexSexDescriptor> DeletesSexDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexSexDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSexDescriptor>> DeletesSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexSexDescriptor> GetSexDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexSexDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexSexDescriptor>> GetSexDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        RalvoBexSexDescriptor GetSexDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>ApiResponse of RalvoBexSexDescriptor</returns>
        ApiResponse<RalvoBexSexDescriptor> GetSexDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource to be created.</param>
        void PostSexDescriptor(RalvoBexSexDescriptor sexDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSexDescriptorWithHttpInfo(RalvoBexSexDescriptor sexDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The updated JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void PutSexDescriptor(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The updated JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSexDescriptorWithHttpInfo(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSexDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSexDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexSexDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSexDescriptor>> DeletesSexDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSexDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSexDescriptor>>> DeletesSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexSexDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexSexDescriptor>> GetSexDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexSexDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSexDescriptor>>> GetSexDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sexDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of RalvoBexSexDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexSexDescriptor> GetSexDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexSexDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSexDescriptor>> GetSexDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSexDescriptorAsync(RalvoBexSexDescriptor sexDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSexDescriptorAsyncWithHttpInfo(RalvoBexSexDescriptor sexDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The updated JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSexDescriptorAsync(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="sexDescriptor">The updated JSON representation of the &#x60;RalvoBexSexDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSexDescriptorAsyncWithHttpInfo(string id, RalvoBexSexDescriptor sexDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
