/*
 * Declares the client calls for position title descriptors, typed with NePositionTitleDescriptor.
 * There are six operations: delete by id, the Deletes listing, the filtered list, fetch by id,
 * create and update. Each comes in four forms: sync plain, sync WithHttpInfo returning
 * ApiResponse, and async Task versions of both. Every optional argument defaults to null, so the
 * list calls can be made with no arguments at all.
 */
using System.Net.Mime;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must also provide that contract's members,
    /// and code holding this interface can reach them.
    /// </summary>
    public interface IPositionTitleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void; the next line's WithHttpInfo form takes the same id and optional ifMatch
        /// and returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeletePositionTitleDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePositionTitleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes listing returns List&lt;NePositionTitleDescriptor&gt; and accepts only the
        /// four nullable offset, limit and change-version arguments.
        /// </summary>
        List<NePositionTitleDescriptor> DeletesPositionTitleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NePositionTitleDescriptor>> DeletesPositionTitleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds a nullable bool totalCount and a nullable int positionTitleDescriptorId to the four
        /// shared list arguments; that int filter differs in type from the string id used
        /// elsewhere.
        /// </summary>
        List<NePositionTitleDescriptor> GetPositionTitleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        ApiResponse<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is optional, so with the default null the call needs only the id.
        /// </summary>
        NePositionTitleDescriptor GetPositionTitleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes the model alone, with no id and no ifMatch.
        /// </summary>
        void PostPositionTitleDescriptor(NePositionTitleDescriptor positionTitleDescriptor);
        ApiResponse<object> PostPositionTitleDescriptorWithHttpInfo(NePositionTitleDescriptor positionTitleDescriptor);
        /// <summary>
        /// Update requires the string id and the model; ifMatch is optional and must stay last for
        /// its default to apply.
        /// </summary>
        void PutPositionTitleDescriptor(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        ApiResponse<object> PutPositionTitleDescriptorWithHttpInfo(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        /// <summary>
        /// Async twins begin here with unchanged parameters and defaults; void becomes Task and T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        Task DeletePositionTitleDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePositionTitleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<NePositionTitleDescriptor>> DeletesPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<NePositionTitleDescriptor>>> DeletesPositionTitleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        Task<ApiResponse<List<NePositionTitleDescriptor>>> GetPositionTitleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        /// <summary>
        /// Returns Task&lt;NePositionTitleDescriptor&gt;, the async form of the by-id fetch above.
        /// </summary>
        Task<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<NePositionTitleDescriptor>> GetPositionTitleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostPositionTitleDescriptorAsync(NePositionTitleDescriptor positionTitleDescriptor);
        Task<ApiResponse<object>> PostPositionTitleDescriptorAsyncWithHttpInfo(NePositionTitleDescriptor positionTitleDescriptor);
        Task PutPositionTitleDescriptorAsync(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPositionTitleDescriptorAsyncWithHttpInfo(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
    }
}
