using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface ICountryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        void DeleteCountryDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        ApiResponse<object> DeleteCountryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCountryDescriptor> DeletesCountryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexCountryDescriptor>> DeletesCountryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Collections.Generic.List<RalvoBexCountryDescriptor> GetCountryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexCountryDescriptor>> GetCountryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexCountryDescriptor GetCountryDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexCountryDescriptor> GetCountryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        void PostCountryDescriptor(RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        ApiResponse<object> PostCountryDescriptorWithHttpInfo(RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        void PutCountryDescriptor(string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        ApiResponse<object> PutCountryDescriptorWithHttpInfo(string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountryDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCountryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCountryDescriptor>> DeletesCountryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCountryDescriptor>>> DeletesCountryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCountryDescriptor>> GetCountryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCountryDescriptor>>> GetCountryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? countryDescriptorId = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexCountryDescriptor> GetCountryDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCountryDescriptor>> GetCountryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task PostCountryDescriptorAsync(RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCountryDescriptorAsyncWithHttpInfo(RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task PutCountryDescriptorAsync(string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCountryDescriptorAsyncWithHttpInfo(string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
