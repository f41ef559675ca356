/*
 * Declares the client contract for RalvoBexIndicatorLevelDescriptor with the same shape as the
 * other descriptor interfaces. It covers deletion by string id, a Deletes listing over
 * change-version bounds, a filtered and paged list, a single fetch, create and replace. Each call
 * comes as a synchronous method, a synchronous Client.ApiResponse variant, and Task-based async
 * versions of both, all with null-defaulted optional arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also extends Client.IApiAccessor, so implementations satisfy that contract together with the
    /// descriptor operations.
    /// </summary>
    public interface IIndicatorLevelDescriptorsApi : Client.IApiAccessor
    {
        void DeleteIndicatorLevelDescriptorById(string id, string ifMatch = null);
        Client.ApiResponse<Object> DeleteIndicatorLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of RalvoBexIndicatorLevelDescriptor. minChangeVersion and
        /// maxChangeVersion are separate optional bounds, so either one can be supplied alone.
        /// </summary>
        List<RalvoBexIndicatorLevelDescriptor> DeletesIndicatorLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Client.ApiResponse<List<RalvoBexIndicatorLevelDescriptor>> DeletesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Compared with the Deletes query, this list adds totalCount and
        /// indicatorLevelDescriptorId, which is an int? and not the string id used by the ById
        /// methods.
        /// </summary>
        List<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        Client.ApiResponse<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is an optional string defaulting to null, so a plain
        /// GetIndicatorLevelDescriptorsById(id) call supplies no value for it.
        /// </summary>
        RalvoBexIndicatorLevelDescriptor GetIndicatorLevelDescriptorsById(string id, string ifNoneMatch = null);
        Client.ApiResponse<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostIndicatorLevelDescriptor(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        Client.ApiResponse<Object> PostIndicatorLevelDescriptorWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        /// <summary>
        /// Replace takes ifMatch as an optional trailing string, the same parameter that
        /// DeleteIndicatorLevelDescriptorById takes.
        /// </summary>
        void PutIndicatorLevelDescriptor(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutIndicatorLevelDescriptorWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        Task DeleteIndicatorLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<Client.ApiResponse<Object>> DeleteIndicatorLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexIndicatorLevelDescriptor>> DeletesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorLevelDescriptor>>> DeletesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async list returns Task&lt;List&lt;RalvoBexIndicatorLevelDescriptor&gt;&gt;. The
        /// AsyncWithHttpInfo form wraps that list in Client.ApiResponse inside the Task.
        /// </summary>
        Task<List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        Task<Client.ApiResponse<List<RalvoBexIndicatorLevelDescriptor>>> GetIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? indicatorLevelDescriptorId = null);
        Task<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<Client.ApiResponse<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostIndicatorLevelDescriptorAsync(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        Task<Client.ApiResponse<Object>> PostIndicatorLevelDescriptorAsyncWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        /// <summary>
        /// Async replace returns a plain Task. PutIndicatorLevelDescriptorAsyncWithHttpInfo returns
        /// Task&lt;Client.ApiResponse&lt;Object&gt;&gt; for callers that need response details.
        /// </summary>
        Task PutIndicatorLevelDescriptorAsync(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        Task<Client.ApiResponse<Object>> PutIndicatorLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
    }
}
