/*
 * Declares the client contract for one descriptor resource typed
 * RalvoBexTitleIPartAParticipantDescriptor. It covers six operations: delete by id, list
 * deletions, list with filters, fetch by id, create and update. Each operation has four forms: a
 * plain synchronous call, a WithHttpInfo call that returns an ApiResponse, and an asynchronous
 * Task form of each of those two. The interface holds no state and imposes no call order; an
 * implementing class decides how each call is carried out.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class must satisfy that contract as well as the
    /// twenty-four members below. Adding a member here, or reordering parameters, breaks every
    /// implementer and every caller that passes arguments by position.
    /// </summary>
    public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form hands back nothing, so a caller that needs the status or headers of the
        /// delete must use the WithHttpInfo variant below. ifMatch may be omitted and is then null.
        /// </summary>
        void DeleteTitleIPartAParticipantDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTitleIPartAParticipantDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns models of the same type as the list call but takes only paging and the
        /// change-version range. It has no totalCount flag and no integer id filter.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> DeletesTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAParticipantDescriptor>> DeletesTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six filters are nullable and default to null, so a caller can name only the ones it
        /// wants. For example, limit: 25 leaves the other five null, which keeps an unset value
        /// distinct from an explicit 0 or false.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        /// <summary>
        /// The id here is a string, unlike the int? descriptor id filter of the list call, so one
        /// cannot be passed where the other is expected without conversion.
        /// </summary>
        RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        void PostTitleIPartAParticipantDescriptor (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        ApiResponse<Object> PostTitleIPartAParticipantDescriptorWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task PostTitleIPartAParticipantDescriptorAsync (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        /// <summary>
        /// Update needs both the id and the full model, with the optional ifMatch last, so
        /// positional callers pass the id before the body.
        /// </summary>
        void PutTitleIPartAParticipantDescriptor (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAParticipantDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTitleIPartAParticipantDescriptorAsync (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
    }
}
