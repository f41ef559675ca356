/*
 * Specifies the operations offered for RalvoBexLimitedEnglishProficiencyDescriptor records.
 * Lookups, deletes and updates of a single record take a string id. The two collection queries
 * take nullable int offset and limit plus a minChangeVersion to maxChangeVersion range, and the
 * Get query adds a totalCount flag and an int id filter. Each of the six operations appears as a
 * plain call, a WithHttpInfo call with an ApiResponse result, and async versions of both, giving
 * 24 members. The contract keeps no state and imposes no call order, so sequencing is left to
 * callers and implementations.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementing class must also implement IApiAccessor, which this interface extends.
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. Passing ifMatch as null is the same as leaving it out, since null
        /// is its default.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes query returns a list of descriptor models and, unlike
        /// GetLimitedEnglishProficiencyDescriptors, takes neither totalCount nor an id filter.
        /// </summary>
        List<RalvoBexLimitedEnglishProficiencyDescriptor> DeletesLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// limitedEnglishProficiencyDescriptorId is an int? filter, distinct from the string id
        /// used by the single-record methods. With every argument left null, the call supplies no
        /// filters at all.
        /// </summary>
        List<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        /// <summary>
        /// Returns a single model instead of a list, and ifNoneMatch is optional with a null
        /// default.
        /// </summary>
        RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes just the model, with no id and no ifMatch argument, unlike the Put pair
        /// that follows.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        ApiResponse<Object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        /// <summary>
        /// Update takes id first, then the model, then ifMatch, and only the last of these is
        /// optional.
        /// </summary>
        void PutLimitedEnglishProficiencyDescriptor(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        
        /// <summary>
        /// From here the members are Task-returning counterparts of the ones above, with identical
        /// parameter lists and defaults.
        /// </summary>
        Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexLimitedEnglishProficiencyDescriptor>> DeletesLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The wrapped async list nests three generic layers: Task, then ApiResponse, then a List
        /// of descriptors.
        /// </summary>
        Task<ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        Task<ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null);
        Task<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostLimitedEnglishProficiencyDescriptorAsync(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        Task<ApiResponse<Object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        Task PutLimitedEnglishProficiencyDescriptorAsync(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
    }
}
