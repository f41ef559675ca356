/*
 * Declares the client contract for Title I Part A participant descriptor records: delete by id,
 * list deletions, list, get by id, create and replace. Each operation has a synchronous form and a
 * Task-returning form. Each of those comes both as a plain call, returning data or void, and as a
 * WithHttpInfo call, returning ApiResponse of the same type. All 24 members follow that two-by-two
 * pattern, so changing one signature means changing its three siblings to keep them aligned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must supply its members too; no other base contract is
    /// declared.
    /// </summary>
    public interface ITitleIPartAParticipantDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The only argument without a default is id; ifMatch may be left out, in which case null
        /// is passed.
        /// </summary>
        void DeleteTitleIPartAParticipantDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartAParticipantDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items, the same type the other descriptor interfaces use, rather
        /// than the participant descriptor model.
        /// </summary>
        List<DeletedResource> DeletesTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter titleIPartAParticipantDescriptorId is an int?, whereas by-id lookups and
        /// deletes take a string id. totalCount is a bool?, so null, false and true are three
        /// separate states.
        /// </summary>
        List<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the single-record delete and put take ifMatch. It also takes
        /// snapshotIdentifier, which the single-record delete, post and put never accept.
        /// </summary>
        RalvoBexTitleIPartAParticipantDescriptor GetTitleIPartAParticipantDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the whole model with no id or ifMatch, so everything the call receives comes
        /// from that one object.
        /// </summary>
        void PostTitleIPartAParticipantDescriptor (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        ApiResponse<Object> PostTitleIPartAParticipantDescriptorWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        /// <summary>
        /// Put's required arguments are the string id and the full model; only ifMatch is optional.
        /// </summary>
        void PutTitleIPartAParticipantDescriptor(string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAParticipantDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        /// <summary>
        /// The async section repeats the six operations in the same order as the synchronous
        /// section. Each returns System.Threading.Tasks.Task or Task&lt;T&gt; in place of void or
        /// T.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartAParticipantDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAParticipantDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAParticipantDescriptor>>> GetTitleIPartAParticipantDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAParticipantDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAParticipantDescriptor> GetTitleIPartAParticipantDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAParticipantDescriptor>> GetTitleIPartAParticipantDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTitleIPartAParticipantDescriptorAsync (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAParticipantDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor);
        System.Threading.Tasks.Task PutTitleIPartAParticipantDescriptorAsync (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAParticipantDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAParticipantDescriptor titleIPartAParticipantDescriptor, string ifMatch = null);
        }
}
