/*
 * Declares the operations on achievement category descriptors, using the
 * RalvoBexAchievementCategoryDescriptor model for reads and writes and DeletedResource for the
 * deletion listing. Each of the six operations appears four times: blocking or Task-based, and
 * either returning the bare result or, in the WithHttpInfo variant, an ApiResponse wrapper.
 * Paging, change-version and snapshot parameters repeat the same nullable, null-default pattern
 * across the listing calls.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IAchievementCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Has a void result, so the ApiResponse&lt;Object&gt; from the WithHttpInfo twin is the
        /// way to see the response for a delete.
        /// </summary>
        void DeleteAchievementCategoryDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAchievementCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Only offset, limit, the change-version bounds and snapshotIdentifier apply here. Unlike
        /// GetAchievementCategoryDescriptors, there is no totalCount flag and no descriptor id
        /// filter.
        /// </summary>
        List<DeletedResource> DeletesAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Taking totalCount as bool? lets a caller leave it null. achievementCategoryDescriptorId
        /// is an int? filter, distinct from the string id used by the ById methods.
        /// </summary>
        List<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Lookup method names keep the plural Descriptors while delete, post and put use the
        /// singular Descriptor, so a search for one form misses the other.
        /// </summary>
        RalvoBexAchievementCategoryDescriptor GetAchievementCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put both take the descriptor object itself. Put also needs the string id and
        /// accepts an optional ifMatch; Post has neither.
        /// </summary>
        void PostAchievementCategoryDescriptor (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        ApiResponse<Object> PostAchievementCategoryDescriptorWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        void PutAchievementCategoryDescriptor (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAchievementCategoryDescriptorWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Async forms keep the same parameter names and defaults as the blocking ones. Switching a
        /// call site only changes the return to Task or Task&lt;T&gt;, which then has to be
        /// awaited.
        /// </summary>
        Task DeleteAchievementCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAchievementCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAchievementCategoryDescriptor>>> GetAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAchievementCategoryDescriptorAsync (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        Task<ApiResponse<Object>> PostAchievementCategoryDescriptorAsyncWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        Task PutAchievementCategoryDescriptorAsync (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAchievementCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
    }
}
