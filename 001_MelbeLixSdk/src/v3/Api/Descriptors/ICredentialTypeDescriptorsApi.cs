/*
 * Declares the client contract for credential type descriptor records. It covers six operations:
 * delete by id, list deleted records, list records, fetch by id, create, and replace by id. Each
 * has a bare and an ApiResponse-wrapped result, both in sync and Task form. All optional arguments
 * default to null, and the interface keeps no state or required call order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementations must provide that interface's members as well.
    /// </summary>
    public interface ICredentialTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required. The bare delete returns nothing, and the WithHttpInfo
        /// overload returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteCredentialTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCredentialTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes four optional bounds, offset, limit and the min and max change versions, and
        /// returns a list of the same model type. It lacks the totalCount and id filter of the list
        /// call below.
        /// </summary>
        List<RalvoBexCredentialTypeDescriptor> DeletesCredentialTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCredentialTypeDescriptor>> DeletesCredentialTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and an int? credentialTypeDescriptorId filter to the paging and
        /// change-version bounds. Calling it with no arguments is valid.
        /// </summary>
        List<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null);
        ApiResponse<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null);
        /// <summary>
        /// Returns one model for a string id, with ifNoneMatch optional.
        /// </summary>
        RalvoBexCredentialTypeDescriptor GetCredentialTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the model alone, and any response detail is available only via the
        /// WithHttpInfo form.
        /// </summary>
        void PostCredentialTypeDescriptor(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        ApiResponse<object> PostCredentialTypeDescriptorWithHttpInfo(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        /// <summary>
        /// Replace requires both id and model, while ifMatch stays optional.
        /// </summary>
        void PutCredentialTypeDescriptor(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCredentialTypeDescriptorWithHttpInfo(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based members keep the sync parameter lists and defaults unchanged.
        /// </summary>
        Task DeleteCredentialTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCredentialTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexCredentialTypeDescriptor>> DeletesCredentialTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexCredentialTypeDescriptor>>> DeletesCredentialTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexCredentialTypeDescriptor>>> GetCredentialTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialTypeDescriptorId = null);
        Task<RalvoBexCredentialTypeDescriptor> GetCredentialTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexCredentialTypeDescriptor>> GetCredentialTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostCredentialTypeDescriptorAsync(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        Task<ApiResponse<object>> PostCredentialTypeDescriptorAsyncWithHttpInfo(RalvoBexCredentialTypeDescriptor credentialTypeDescriptor);
        Task PutCredentialTypeDescriptorAsync(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The final member is the async, wrapped form of replace.
        /// </summary>
        Task<ApiResponse<object>> PutCredentialTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCredentialTypeDescriptor credentialTypeDescriptor, string ifMatch = null);
    }
}
