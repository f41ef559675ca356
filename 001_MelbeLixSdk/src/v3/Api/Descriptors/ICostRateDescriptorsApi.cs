using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface ICostRateDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        void DeleteCostRateDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<object> DeleteCostRateDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCostRateDescriptor> DeletesCostRateDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexCostRateDescriptor>> DeletesCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Collections.Generic.List<RalvoBexCostRateDescriptor> GetCostRateDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexCostRateDescriptor GetCostRateDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        void PostCostRateDescriptor(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        ApiResponse<object> PostCostRateDescriptorWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        void PutCostRateDescriptor(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<object> PutCostRateDescriptorWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task DeleteCostRateDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCostRateDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCostRateDescriptor>> DeletesCostRateDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCostRateDescriptor>>> DeletesCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCostRateDescriptor>>> GetCostRateDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? costRateDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexCostRateDescriptor> GetCostRateDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCostRateDescriptor>> GetCostRateDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task PostCostRateDescriptorAsync(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCostRateDescriptorAsyncWithHttpInfo(RalvoBexCostRateDescriptor costRateDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task PutCostRateDescriptorAsync(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCostRateDescriptorAsyncWithHttpInfo(string id, RalvoBexCostRateDescriptor costRateDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
