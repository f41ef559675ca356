/*
 * Specifies a client surface for RalvoBexTitleIPartASchoolDesignationDescriptor records covering
 * six operations: delete one by string id, a Deletes list with paging and change-version bounds, a
 * Get list adding a total-count flag and an integer id filter, a single fetch by id, creation
 * through Post and replacement through Put. Each operation appears as a synchronous call that
 * yields only the body, a synchronous WithHttpInfo call that yields an ApiResponse wrapper, and an
 * Async version of each returning a Task. No state is declared here; callers choose among the
 * forms per call and implementers supply all 24 methods.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor, so this contract adds to that interface's members rather than
    /// standing alone.
    /// </summary>
    public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires an id string; ifMatch may be omitted, in which case null is passed.
        /// </summary>
        void DeleteTitleIPartASchoolDesignationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void delete; the difference is that the outcome comes back as
        /// ApiResponse&lt;object&gt; instead of being discarded.
        /// </summary>
        ApiResponse<object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, minChangeVersion and maxChangeVersion are all int? with null defaults, so
        /// a caller can set, say, limit: 50 alone and leave the other three null.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> DeletesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Six optional inputs: the four paging and change-version ints, a bool? totalCount and an
        /// int? titleIPartASchoolDesignationDescriptorId; calling it with no arguments passes null
        /// for all six.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        /// <summary>
        /// Single-record lookup keyed by a string id, with ifNoneMatch as the optional second
        /// argument instead of ifMatch.
        /// </summary>
        RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The record argument is required and is the only parameter, so creation takes no id.
        /// </summary>
        void PostTitleIPartASchoolDesignationDescriptor(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        ApiResponse<object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        /// <summary>
        /// The id and the record are separate required arguments, followed by an optional ifMatch
        /// that defaults to null.
        /// </summary>
        void PutTitleIPartASchoolDesignationDescriptor(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        ApiResponse<object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// Async twin of the void delete; it returns a bare Task, so completion carries no value.
        /// </summary>
        Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> DeletesTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        /// <summary>
        /// Async list with wrapper: same six optional filters as the synchronous Get list, result
        /// is Task&lt;ApiResponse&lt;List&lt;...&gt;&gt;&gt;.
        /// </summary>
        Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create; like the synchronous Post, the record is the only argument.
        /// </summary>
        Task PostTitleIPartASchoolDesignationDescriptorAsync(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        Task<ApiResponse<object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        Task PutTitleIPartASchoolDesignationDescriptorAsync(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// Final put form, async with the ApiResponse&lt;object&gt; wrapper as the Task result.
        /// </summary>
        Task<ApiResponse<object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
    }
}
