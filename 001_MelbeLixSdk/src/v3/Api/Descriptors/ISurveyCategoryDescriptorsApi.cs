/*
 * Defines how callers create, read, list, replace and delete survey category descriptors, each
 * carried as a RalvoBexSurveyCategoryDescriptor. Each of the six operations is declared in four
 * forms: a plain blocking form, a blocking form returning ApiResponse, and awaitable versions of
 * those two. That gives 24 members that differ only in return shape. Apart from the id or model
 * each call needs, parameters are nullable with null defaults, so callers pass only what they
 * need.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation carries those members too.
    /// </summary>
    public interface ISurveyCategoryDescriptorsApi : IApiAccessor
    {
        void DeleteSurveyCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Mirrors the void delete above but returns ApiResponse&lt;object&gt;. It is the only
        /// blocking delete form that gives access to the response wrapper.
        /// </summary>
        ApiResponse<object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of RalvoBexSurveyCategoryDescriptor models even though its name is
        /// Deletes. Its paging and change-version parameters match the listing below, without
        /// totalCount.
        /// </summary>
        List<RalvoBexSurveyCategoryDescriptor> DeletesSurveyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> DeletesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// totalCount is a nullable bool. surveyCategoryDescriptorId is an int filter, unlike the
        /// string id used by the by-id, delete and put calls.
        /// </summary>
        List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null);
        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null);
        RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostSurveyCategoryDescriptor(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        ApiResponse<object> PostSurveyCategoryDescriptorWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        /// <summary>
        /// Put needs both an id and a model, and ifMatch is optional; Post above needs only the
        /// model.
        /// </summary>
        void PutSurveyCategoryDescriptor(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutSurveyCategoryDescriptorWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-based half starts here. Awaiting each method yields what the blocking method of
        /// the same name, without Async, returns.
        /// </summary>
        Task DeleteSurveyCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexSurveyCategoryDescriptor>> DeletesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null);
        Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null);
        Task<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSurveyCategoryDescriptorAsync(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        Task<ApiResponse<object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        Task PutSurveyCategoryDescriptorAsync(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
    }
}
