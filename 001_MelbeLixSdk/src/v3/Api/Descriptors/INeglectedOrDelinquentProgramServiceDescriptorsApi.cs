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
    public interface INeglectedOrDelinquentProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteNeglectedOrDelinquentProgramServiceDescriptorById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> DeletesNeglectedOrDelinquentProgramServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexNeglectedOrDelinquentProgramServiceDescriptor</returns>
        RalvoBexNeglectedOrDelinquentProgramServiceDescriptor GetNeglectedOrDelinquentProgramServiceDescriptorsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexNeglectedOrDelinquentProgramServiceDescriptor</returns>
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostNeglectedOrDelinquentProgramServiceDescriptor (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutNeglectedOrDelinquentProgramServiceDescriptor (string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo (string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexNeglectedOrDelinquentProgramServiceDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostNeglectedOrDelinquentProgramServiceDescriptorAsync (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutNeglectedOrDelinquentProgramServiceDescriptorAsync (string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
