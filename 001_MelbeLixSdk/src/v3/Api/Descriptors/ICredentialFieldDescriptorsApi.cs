/*
 * Declares the client contract for credential field descriptor records. There are six operations:
 * delete by id, list deleted records, list records, fetch by id, create, and replace by id. Each
 * appears in four forms: sync or Task-based, each returning either the bare result or an
 * ApiResponse wrapper. Optional arguments are nullable with null defaults, and no shared state or
 * call order is required.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers take on its members as well as the 24 declared here.
    /// </summary>
    public interface ICredentialFieldDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id, with ifMatch optional. The bare form is void, and its WithHttpInfo
        /// twin returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteCredentialFieldDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCredentialFieldDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists records using only paging and change-version bounds. There is no totalCount flag
        /// and no id filter here.
        /// </summary>
        List<RalvoBexCredentialFieldDescriptor> DeletesCredentialFieldDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCredentialFieldDescriptor>> DeletesCredentialFieldDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The broader list query takes paging, change-version bounds, a totalCount flag and an
        /// int? credentialFieldDescriptorId, all defaulting to null.
        /// </summary>
        List<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null);
        ApiResponse<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null);
        /// <summary>
        /// The id here is a string, unlike the int? filter in the list query above, so the two are
        /// not interchangeable at the type level.
        /// </summary>
        RalvoBexCredentialFieldDescriptor GetCredentialFieldDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes just the model, and nothing is returned in the bare form.
        /// </summary>
        void PostCredentialFieldDescriptor(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        ApiResponse<object> PostCredentialFieldDescriptorWithHttpInfo(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        /// <summary>
        /// Replace takes the id separately from the model, plus an optional ifMatch.
        /// </summary>
        void PutCredentialFieldDescriptor(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        ApiResponse<object> PutCredentialFieldDescriptorWithHttpInfo(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half mirrors the sync half one for one, with the same parameters and defaults,
        /// returning Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteCredentialFieldDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCredentialFieldDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexCredentialFieldDescriptor>> DeletesCredentialFieldDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexCredentialFieldDescriptor>>> DeletesCredentialFieldDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null);
        Task<ApiResponse<List<RalvoBexCredentialFieldDescriptor>>> GetCredentialFieldDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? credentialFieldDescriptorId = null);
        Task<RalvoBexCredentialFieldDescriptor> GetCredentialFieldDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexCredentialFieldDescriptor>> GetCredentialFieldDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostCredentialFieldDescriptorAsync(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        Task<ApiResponse<object>> PostCredentialFieldDescriptorAsyncWithHttpInfo(RalvoBexCredentialFieldDescriptor credentialFieldDescriptor);
        Task PutCredentialFieldDescriptorAsync(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
        /// <summary>
        /// The async, wrapped replace completes the four forms for the last operation.
        /// </summary>
        Task<ApiResponse<object>> PutCredentialFieldDescriptorAsyncWithHttpInfo(string id, RalvoBexCredentialFieldDescriptor credentialFieldDescriptor, string ifMatch = null);
    }
}
