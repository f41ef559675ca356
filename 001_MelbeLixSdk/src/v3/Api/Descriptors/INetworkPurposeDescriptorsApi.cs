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
    public interface INetworkPurposeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteNetworkPurposeDescriptorById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteNetworkPurposeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        List<RalvoBexNetworkPurposeDescriptor> DeletesNetworkPurposeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> DeletesNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="networkPurposeDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        List<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="networkPurposeDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexNetworkPurposeDescriptor</returns>
        RalvoBexNetworkPurposeDescriptor GetNetworkPurposeDescriptorsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexNetworkPurposeDescriptor</returns>
        ApiResponse<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostNetworkPurposeDescriptor (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostNetworkPurposeDescriptorWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutNetworkPurposeDescriptor (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutNetworkPurposeDescriptorWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteNetworkPurposeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNetworkPurposeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> DeletesNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNetworkPurposeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> DeletesNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="networkPurposeDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNetworkPurposeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="networkPurposeDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNetworkPurposeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNetworkPurposeDescriptor>>> GetNetworkPurposeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? networkPurposeDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexNetworkPurposeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexNetworkPurposeDescriptor> GetNetworkPurposeDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNetworkPurposeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNetworkPurposeDescriptor>> GetNetworkPurposeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostNetworkPurposeDescriptorAsync (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNetworkPurposeDescriptorAsyncWithHttpInfo (RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutNetworkPurposeDescriptorAsync (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNetworkPurposeDescriptorAsyncWithHttpInfo (string id, RalvoBexNetworkPurposeDescriptor networkPurposeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
