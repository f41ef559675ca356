/*
 * Declares the client contract for language instruction program service descriptor resources,
 * mirroring the language descriptor interface member for member: delete by id, list deletions,
 * list, fetch by id, create and replace. Each of these six operations appears four times: as a
 * blocking call, a blocking call returning ApiResponse<T>, a Task, and a Task of ApiResponse<T>.
 * The plain and WithHttpInfo forms take identical parameters, so a caller can move from
 * payload-only results to the wrapped response by renaming the call alone. The interface holds no
 * state and extends IApiAccessor, so implementers carry its members as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using RestSharp;

namespace RalvoBex.OdsApi.Api
{
    public interface ILanguageInstructionProgramServiceDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only the string id is required; ifMatch may be omitted and is then null. The
        /// WithHttpInfo twin returns ApiResponse&lt;Object&gt; because the plain form yields no
        /// payload.
        /// </summary>
        void DeleteLanguageInstructionProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageInstructionProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<DeletedResource> DeletesLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id filter is an int? named languageInstructionProgramServiceDescriptorId, distinct
        /// from the string id that GetLanguageInstructionProgramServiceDescriptorsById takes.
        /// Passing one where the other is meant does not compile, since the types differ.
        /// </summary>
        List<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the delete and put members, this fetch takes ifNoneMatch rather than ifMatch,
        /// alongside an optional snapshotIdentifier that the list members also accept.
        /// </summary>
        RalvoBexLanguageInstructionProgramServiceDescriptor GetLanguageInstructionProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostLanguageInstructionProgramServiceDescriptor(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        ApiResponse<Object> PostLanguageInstructionProgramServiceDescriptorWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        void PutLanguageInstructionProgramServiceDescriptor(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageInstructionProgramServiceDescriptorWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        Task DeleteLanguageInstructionProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageInstructionProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The async list members spell out System.Collections.Generic.List, which is the same type
        /// the synchronous members reach through the using directive, so synchronous and
        /// asynchronous results are interchangeable.
        /// </summary>
        Task<System.Collections.Generic.List<DeletedResource>> DeletesLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<System.Collections.Generic.List<RalvoBexLanguageInstructionProgramServiceDescriptor>>> GetLanguageInstructionProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? languageInstructionProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexLanguageInstructionProgramServiceDescriptor> GetLanguageInstructionProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexLanguageInstructionProgramServiceDescriptor>> GetLanguageInstructionProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLanguageInstructionProgramServiceDescriptorAsync(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor);
        /// <summary>
        /// Keeps the synchronous put's argument order of id, body, then ifMatch, so a call can
        /// switch between the two by adding Async and awaiting the Task.
        /// </summary>
        Task PutLanguageInstructionProgramServiceDescriptorAsync(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageInstructionProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageInstructionProgramServiceDescriptor languageInstructionProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
