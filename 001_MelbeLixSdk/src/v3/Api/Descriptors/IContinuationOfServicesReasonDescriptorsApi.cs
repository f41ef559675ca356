using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IContinuationOfServicesReasonDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        void DeleteContinuationOfServicesReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<object> DeleteContinuationOfServicesReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor> DeletesContinuationOfServicesReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>> DeletesContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexContinuationOfServicesReasonDescriptor GetContinuationOfServicesReasonDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        void PostContinuationOfServicesReasonDescriptor(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        ApiResponse<object> PostContinuationOfServicesReasonDescriptorWithHttpInfo(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        void PutContinuationOfServicesReasonDescriptor(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<object> PutContinuationOfServicesReasonDescriptorWithHttpInfo(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task DeleteContinuationOfServicesReasonDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteContinuationOfServicesReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>> DeletesContinuationOfServicesReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>>> DeletesContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexContinuationOfServicesReasonDescriptor>>> GetContinuationOfServicesReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? continuationOfServicesReasonDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexContinuationOfServicesReasonDescriptor> GetContinuationOfServicesReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexContinuationOfServicesReasonDescriptor>> GetContinuationOfServicesReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task PostContinuationOfServicesReasonDescriptorAsync(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task PutContinuationOfServicesReasonDescriptorAsync(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutContinuationOfServicesReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexContinuationOfServicesReasonDescriptor continuationOfServicesReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
