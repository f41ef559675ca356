/*
 * Declares the synchronous and Task-based client calls for
 * RalvoBexTitleIPartAProgramServiceDescriptor records: delete by string id, a Deletes list call, a
 * Get list call, get by id, Post to create and Put to replace by id. Every operation has a plain
 * form that returns only the body (or nothing) and a WithHttpInfo form that wraps the outcome in
 * ApiResponse, and each of those has an Async twin returning a Task. No fields or shared state are
 * declared, so the methods are independent entry points that an implementing class must supply.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor; an implementing class therefore supplies that contract as well as the
    /// 24 declarations here.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void; the optional ifMatch string is null unless the caller names it.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike the Get list below, this list call has no totalCount flag and no id filter;
        /// offset, limit and the min/max change-version pair are its only inputs, each nullable.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> DeletesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The id filter is typed int? while the by-id methods take a string id, so the two cannot
        /// be swapped for each other at compile time.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        /// <summary>
        /// Returns one RalvoBexTitleIPartAProgramServiceDescriptor and accepts an optional
        /// ifNoneMatch string alongside the required id.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the record: it has no id argument and no optional parameters, so the
        /// record is the whole input.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        ApiResponse<object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        /// <summary>
        /// Put combines a required id and a required record with an optional trailing ifMatch;
        /// omitting it passes null.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async method repeats its synchronous partner's parameters and defaults, so moving a
        /// call to async changes only the return type to Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> DeletesTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        /// <summary>
        /// Result type nests three levels: Task of ApiResponse of List of the record.
        /// </summary>
        Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null);
        Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostTitleIPartAProgramServiceDescriptorAsync(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        Task<ApiResponse<object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        Task PutTitleIPartAProgramServiceDescriptorAsync(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Async put with wrapper: the Task completes with ApiResponse&lt;object&gt;, matching the
        /// synchronous WithHttpInfo put.
        /// </summary>
        Task<ApiResponse<object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
    }
}
