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
    public partial interface ISpecialEducationProgramDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void DeleteSpecialEducationProgramDescriptorById(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteSpecialEducationProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<NeSpecialEducationProgramDescriptor> DeletesSpecialEducationProgramDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;NeSpecialEducationProgramDescriptor&gt;</returns>
        ApiResponse<List<NeSpecialEducationProgramDescriptor>> DeletesSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;NeSpecialEducationProgramDescriptor&gt;</returns>
        ApiResponse<List<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        NeSpecialEducationProgramDescriptor GetSpecialEducationProgramDescriptorsById(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>ApiResponse of NeSpecialEducationProgramDescriptor</returns>
        ApiResponse<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource to be created.</param>
        void PostSpecialEducationProgramDescriptor(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource to be created.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostSpecialEducationProgramDescriptorWithHttpInfo(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The updated JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        void PutSpecialEducationProgramDescriptor(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The updated JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutSpecialEducationProgramDescriptorWithHttpInfo(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteSpecialEducationProgramDescriptorByIdAsync(string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSpecialEducationProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;NeSpecialEducationProgramDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<NeSpecialEducationProgramDescriptor>> DeletesSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;NeSpecialEducationProgramDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<NeSpecialEducationProgramDescriptor>>> DeletesSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;NeSpecialEducationProgramDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;NeSpecialEducationProgramDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<NeSpecialEducationProgramDescriptor>>> GetSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of NeSpecialEducationProgramDescriptor</returns>
        System.Threading.Tasks.Task<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to retrieve. (optional)</param>
        /// <returns>Task of ApiResponse (NeSpecialEducationProgramDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostSpecialEducationProgramDescriptorAsync(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource to be created.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSpecialEducationProgramDescriptorAsyncWithHttpInfo(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The updated JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutSpecialEducationProgramDescriptorAsync(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="specialEducationProgramDescriptor">The updated JSON representation of the &#x60;NeSpecialEducationProgramDescriptor&#x60; resource.</param>
        /// <param name="ifMatch">Specifies the expected ChangeVersion tag (and hence the current version) of the resource that the client wants to modify. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSpecialEducationProgramDescriptorAsyncWithHttpInfo(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
