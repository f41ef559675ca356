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
    public interface INeglectedOrDelinquentProgramDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteNeglectedOrDelinquentProgramDescriptorById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> DeletesNeglectedOrDelinquentProgramDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId"> (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>RalvoBexNeglectedOrDelinquentProgramDescriptor</returns>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexNeglectedOrDelinquentProgramDescriptor</returns>
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostNeglectedOrDelinquentProgramDescriptor (RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo (RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        void PutNeglectedOrDelinquentProgramDescriptor (string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo (string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of RalvoBexNeglectedOrDelinquentProgramDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNeglectedOrDelinquentProgramDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostNeglectedOrDelinquentProgramDescriptorAsync (RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo (RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutNeglectedOrDelinquentProgramDescriptorAsync (string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo (string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
