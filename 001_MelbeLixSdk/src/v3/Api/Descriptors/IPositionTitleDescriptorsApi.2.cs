/*
 * Declares the client contract for position title descriptors. It offers the same six operations
 * in synchronous, asynchronous, plain and WithHttpInfo forms, with NePositionTitleDescriptor as
 * every model passed or returned. The plain forms hand back just the model, a List or nothing. The
 * WithHttpInfo forms return ApiResponse typed by that payload, or ApiResponse<object> when there
 * is none.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// A test double or alternative implementation must provide every member below, async ones
    /// included, even if a caller uses only one.
    /// </summary>
    public interface IPositionTitleDescriptorsApi : IApiAccessor
    {
        void DeletePositionTitleDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePositionTitleDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The Deletes listing returns a List of NePositionTitleDescriptor rather than void, unlike
        /// the by-id delete. Its paging and change-version filters are all optional.
        /// </summary>
        List<NePositionTitleDescriptor> DeletesPositionTitleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NePositionTitleDescriptor>> DeletesPositionTitleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// totalCount is a nullable bool, so it has three states: true, false or null. Null is its
        /// default.
        /// </summary>
        List<NePositionTitleDescriptor> GetPositionTitleDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        ApiResponse<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        /// <summary>
        /// Takes the string id and an optional ifNoneMatch that defaults to null.
        /// </summary>
        NePositionTitleDescriptor GetPositionTitleDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostPositionTitleDescriptor(NePositionTitleDescriptor positionTitleDescriptor);
        ApiResponse<object> PostPositionTitleDescriptorWithHttpInfo (NePositionTitleDescriptor positionTitleDescriptor);
        /// <summary>
        /// Needs both the id and the full model. ifMatch is the only optional argument.
        /// </summary>
        void PutPositionTitleDescriptor(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        ApiResponse<object> PutPositionTitleDescriptorWithHttpInfo (string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeletePositionTitleDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePositionTitleDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<NePositionTitleDescriptor>> DeletesPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<NePositionTitleDescriptor>>> DeletesPositionTitleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Each async list call takes the same six optional filters as the synchronous list call.
        /// </summary>
        System.Threading.Tasks.Task<List<NePositionTitleDescriptor>> GetPositionTitleDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<NePositionTitleDescriptor>>> GetPositionTitleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? positionTitleDescriptorId = null);
        System.Threading.Tasks.Task<NePositionTitleDescriptor> GetPositionTitleDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<NePositionTitleDescriptor>> GetPositionTitleDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPositionTitleDescriptorAsync(NePositionTitleDescriptor positionTitleDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPositionTitleDescriptorAsyncWithHttpInfo (NePositionTitleDescriptor positionTitleDescriptor);
        System.Threading.Tasks.Task PutPositionTitleDescriptorAsync(string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutPositionTitleDescriptorAsyncWithHttpInfo (string id, NePositionTitleDescriptor positionTitleDescriptor, string ifMatch = null);
    }
}
