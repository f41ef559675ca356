/*
 * Declares the client contract for course level characteristic descriptor records. It has six
 * operations: delete one by id, list deleted records, list records, fetch one by id, create, and
 * replace by id. Each operation comes in four forms, 24 members in all. The plain form returns
 * only the payload or nothing, and the WithHttpInfo form wraps the same result in ApiResponse. The
 * two Async forms return those results as Tasks. The interface declares no state of its own and
 * needs no particular order of calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means any implementation must also supply that interface's members,
    /// so a caller typed against this interface can use both sets without a cast.
    /// </summary>
    public interface ICourseLevelCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch defaults to null when omitted. The void result gives the
        /// caller nothing back, while the WithHttpInfo twin on the next line returns an
        /// ApiResponse&lt;object&gt; for inspecting the response.
        /// </summary>
        void DeleteCourseLevelCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCourseLevelCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, all nullable and defaulting to null. Unlike
        /// GetCourseLevelCharacteristicDescriptors it has no totalCount flag or id filter, yet it
        /// returns the same model type as a list.
        /// </summary>
        List<RalvoBexCourseLevelCharacteristicDescriptor> DeletesCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>> DeletesCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so a call with no arguments compiles.
        /// The id filter here is an int?, while the by-id fetch below takes a string id.
        /// </summary>
        List<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null);
        ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null);
        /// <summary>
        /// Returns a single model rather than a list. ifNoneMatch is optional and defaults to null.
        /// </summary>
        RalvoBexCourseLevelCharacteristicDescriptor GetCourseLevelCharacteristicDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, with no separate id argument, and returns nothing. The
        /// WithHttpInfo form exposes response details, with an untyped object payload.
        /// </summary>
        void PostCourseLevelCharacteristicDescriptor(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        ApiResponse<object> PostCourseLevelCharacteristicDescriptorWithHttpInfo(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        /// <summary>
        /// Replace needs both the string id and the full model. ifMatch is optional, as in the
        /// delete by id.
        /// </summary>
        void PutCourseLevelCharacteristicDescriptor(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<object> PutCourseLevelCharacteristicDescriptorWithHttpInfo(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the sync signatures with the same parameters and defaults. The
        /// fully qualified System.Threading.Tasks.Task names the same type that plain Task would
        /// resolve to under the using directive above.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseLevelCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCourseLevelCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCourseLevelCharacteristicDescriptor>> DeletesCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>>> DeletesCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseLevelCharacteristicDescriptor>>> GetCourseLevelCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? courseLevelCharacteristicDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCourseLevelCharacteristicDescriptor> GetCourseLevelCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseLevelCharacteristicDescriptor>> GetCourseLevelCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCourseLevelCharacteristicDescriptorAsync(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor);
        System.Threading.Tasks.Task PutCourseLevelCharacteristicDescriptorAsync(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The last of the four forms for replace, returning the ApiResponse&lt;object&gt; wrapper
        /// inside a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCourseLevelCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexCourseLevelCharacteristicDescriptor courseLevelCharacteristicDescriptor, string ifMatch = null);
    }
}
