/*
 * Declares the client operations for RalvoBexTitleIPartAParticipantDescriptor records: delete one
 * by string id, fetch a list through Deletes with paging and change-version bounds, fetch a
 * filtered list through Get, fetch one by id, create with Post and replace with Put. Each of these
 * six operations comes in four forms: a synchronous call returning only the body, a synchronous
 * WithHttpInfo call returning an ApiResponse wrapper, and Task-based counterparts of both. The
 * interface holds no state and fixes no call order, so any sequencing is left to the implementer
 * and caller.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also satisfy that interface's members
    /// alongside these 24 methods (6 operations × 4 forms).
    /// </summary>
    public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id string is the only required input. ifMatch defaults to null, so a call such as
        /// DeleteTitleIPartAParticipantDescriptorById("abc") passes null for it. Nothing is
        /// returned, so a caller that needs the response wrapper uses the WithHttpInfo form below.
        /// </summary>
        void DeleteTitleIPartAParticipantDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The type argument is object because the delete has no typed body to expose, only the
        /// wrapper around the call.
        /// </summary>
        ApiResponse<object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four parameters are nullable ints defaulting to null, so any subset can be given by
        /// name; for example offset: 0, limit: 25 leaves both change-version bounds null.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> DeletesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same four paging and change-version parameters as the Deletes list plus
        /// totalCount and an int? id filter, all optional, so a call with no arguments passes six
        /// nulls.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, and returns a single
        /// record rather than a list.
        /// </summary>
        RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostTitleIPartAParticipantDescriptor(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        ApiResponse<object> PostTitleIPartAParticipantDescriptorWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        /// <summary>
        /// The id is passed separately from the record body, so the two arguments are independent
        /// inputs to the call.
        /// </summary>
        void PutTitleIPartAParticipantDescriptor(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        ApiResponse<object> PutTitleIPartAParticipantDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        /// <summary>
        /// Has exactly the parameter list of the synchronous delete; the returned Task has no
        /// result value.
        /// </summary>
        Task DeleteTitleIPartAParticipantDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexTitleIPartAParticipantDescriptor>> DeletesTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null);
        Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostTitleIPartAParticipantDescriptorAsync(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        Task<ApiResponse<object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        Task PutTitleIPartAParticipantDescriptorAsync(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        /// <summary>
        /// The last of the four put forms: async, with the ApiResponse wrapper as the Task result.
        /// </summary>
        Task<ApiResponse<object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
    }
}
