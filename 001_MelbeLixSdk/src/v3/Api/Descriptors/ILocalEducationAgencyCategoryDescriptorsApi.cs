/*
 * Lays out the client surface for RalvoBexLocalEducationAgencyCategoryDescriptor records:
 * string-id delete, read and update, insertion of a model, and two list queries. The Deletes query
 * takes offset, limit and change-version bounds, and the Get query adds a totalCount flag and an
 * int id filter to those same bounds. Every operation is declared four ways: plain, WithHttpInfo
 * with an ApiResponse result, and the Async forms of both, so 12 synchronous members are matched
 * by 12 Task-based ones. No fields or call order are defined; behaviour lives entirely in
 * implementing classes.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a variable of this type can be handed to code expecting that
    /// interface.
    /// </summary>
    public interface ILocalEducationAgencyCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller wanting a result value uses the WithHttpInfo twin, which
        /// takes the same id and optional ifMatch.
        /// </summary>
        void DeleteLocalEducationAgencyCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four arguments are nullable ints defaulting to null. For example, a caller can pass
        /// only limit by name, as limit: 50, leaving offset and the change-version bounds null.
        /// </summary>
        List<RalvoBexLocalEducationAgencyCategoryDescriptor> DeletesLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same four leading parameters as the Deletes query, in the same order, followed by
        /// totalCount and localEducationAgencyCategoryDescriptorId, so positional callers of one
        /// can reuse the first four arguments for the other.
        /// </summary>
        List<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        /// <summary>
        /// Uses ifNoneMatch here but ifMatch on the delete and put. Both are nullable strings that
        /// callers may omit.
        /// </summary>
        RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model, and the paired WithHttpInfo version returns
        /// ApiResponse&lt;Object&gt; for the same input.
        /// </summary>
        void PostLocalEducationAgencyCategoryDescriptor(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        ApiResponse<Object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        /// <summary>
        /// Argument order is id, model, ifMatch, matching the async Put declared further down.
        /// </summary>
        void PutLocalEducationAgencyCategoryDescriptor(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Async members repeat the synchronous list in the same order: void becomes Task and T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> DeletesLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        Task<ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? localEducationAgencyCategoryDescriptorId = null);
        Task<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Task&lt;ApiResponse&lt;RalvoBexLocalEducationAgencyCategoryDescriptor&gt;&gt; is the
        /// async counterpart of the synchronous WithHttpInfo read, with ifNoneMatch still optional.
        /// </summary>
        Task<ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLocalEducationAgencyCategoryDescriptorAsync(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        Task<ApiResponse<Object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);
        Task PutLocalEducationAgencyCategoryDescriptorAsync(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member is the async wrapped update, returning Task&lt;ApiResponse&lt;Object&gt;&gt;
        /// for the same id, model and ifMatch arguments.
        /// </summary>
        Task<ApiResponse<Object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
    }
}
