/*
 * Specifies the client interface for reading and writing RalvoBexInternetAccessDescriptor records.
 * It covers delete by string id, a Deletes list call, a paged query, fetch by id, Post to create
 * and Put to replace. These six operations are declared twice: as blocking methods and as
 * Task-based Async methods. Each is paired with a WithHttpInfo variant that wraps its result in
 * ApiResponse. No state or call sequence is imposed by the interface.
 */
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations inherit the IApiAccessor obligations in addition to the six operations in
    /// four forms each.
    /// </summary>
    public interface IInternetAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string key; ifMatch may be left null.
        /// </summary>
        void DeleteInternetAccessDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteInternetAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses offset and limit, and change-version bounds narrow the range. With no
        /// arguments, all four filters are null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInternetAccessDescriptor> DeletesInternetAccessDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> DeletesInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// totalCount is a nullable bool, so there are three states: true, false or not given.
        /// internetAccessDescriptorId is an int? filter, unlike the string id of the by-id members.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        /// <summary>
        /// Returns one model; ifNoneMatch, defaulting to null, is its optional conditional
        /// argument.
        /// </summary>
        RalvoBexInternetAccessDescriptor GetInternetAccessDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes the model alone, whereas Put also needs the string id.
        /// </summary>
        void PostInternetAccessDescriptor(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        ApiResponse<object> PostInternetAccessDescriptorWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        void PutInternetAccessDescriptor(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        ApiResponse<object> PutInternetAccessDescriptorWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each async member matches the blocking member of the same stem, in order
        /// and signature.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteInternetAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> DeletesInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>>> DeletesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same six optional filters as the blocking query, all defaulting to null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>>> GetInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostInternetAccessDescriptorAsync(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        /// <summary>
        /// The Post result is ApiResponse&lt;object&gt;, the same wrapper used by the delete and
        /// Put info variants.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostInternetAccessDescriptorAsyncWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        System.Threading.Tasks.Task PutInternetAccessDescriptorAsync(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        /// <summary>
        /// Final member; async Put with id, model and optional ifMatch, mirroring the blocking Put
        /// signature.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutInternetAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
    }
}
