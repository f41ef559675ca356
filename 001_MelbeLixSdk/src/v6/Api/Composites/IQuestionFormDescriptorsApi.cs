/*
 * Declares the client contract for question form descriptors with the same seven operations as the
 * other descriptor interfaces: remove one by id, read deletion and key-change feeds, list, fetch
 * one, create, and replace. Every operation has a plain form and a WithHttpInfo form that wraps
 * the result in ApiResponse, and each of those has a Task-returning Async twin. The parameter
 * lists of an operation's four forms are identical, so only the return type changes when switching
 * between them.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy that contract as well as the 28 methods
    /// declared here.
    /// </summary>
    public interface IQuestionFormDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form discards the response. DeleteQuestionFormDescriptorByIdWithHttpInfo
        /// returns it as ApiResponse&lt;Object&gt;. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteQuestionFormDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteQuestionFormDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All six parameters are nullable with null defaults, so any subset may be supplied by
        /// name. For example, DeletesQuestionFormDescriptors(limit: 25) leaves offset and both
        /// change-version bounds null.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorDelete> DeletesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Differs from the two feed methods only by the extra questionFormDescriptorId (int?) in
        /// sixth place, which pushes snapshotIdentifier to seventh.
        /// </summary>
        List<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string rather than the int? used by the list filter above. The other
        /// two parameters are optional.
        /// </summary>
        RalvoBexQuestionFormDescriptor GetQuestionFormDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Its parameter list matches DeletesQuestionFormDescriptors exactly, so the same paging
        /// and version values can be passed to both feeds; the elements are KeyChange entries
        /// instead of Delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange> KeyChangesQuestionFormDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only parameter is the body. Unlike Put, no id is given, and it has no default, so it
        /// must be passed.
        /// </summary>
        void PostQuestionFormDescriptor(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        ApiResponse<Object> PostQuestionFormDescriptorWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);

        /// <summary>
        /// Both id and the body are required. Only ifMatch may be left out.
        /// </summary>
        void PutQuestionFormDescriptor(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        ApiResponse<Object> PutQuestionFormDescriptorWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous members follow in the same order as the synchronous ones, with Async
        /// placed before WithHttpInfo in each wrapped name.
        /// </summary>
        Task DeleteQuestionFormDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteQuestionFormDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>> DeletesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorDelete>>> DeletesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keep the seventh-position snapshotIdentifier in mind when calling positionally, just as
        /// with the synchronous list.
        /// </summary>
        Task<List<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexQuestionFormDescriptor>>> GetQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? questionFormDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to the descriptor itself, while the WithHttpInfo twin below resolves to it
        /// wrapped in ApiResponse.
        /// </summary>
        Task<RalvoBexQuestionFormDescriptor> GetQuestionFormDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexQuestionFormDescriptor>> GetQuestionFormDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>> KeyChangesQuestionFormDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexQuestionFormDescriptorKeyChange>>> KeyChangesQuestionFormDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The returned Task carries no value. A caller that needs the response must await
        /// PostQuestionFormDescriptorAsyncWithHttpInfo instead.
        /// </summary>
        Task PostQuestionFormDescriptorAsync(RalvoBexQuestionFormDescriptor questionFormDescriptor);
        Task<ApiResponse<Object>> PostQuestionFormDescriptorAsyncWithHttpInfo(RalvoBexQuestionFormDescriptor questionFormDescriptor);

        /// <summary>
        /// Parameters match the synchronous PutQuestionFormDescriptor one for one.
        /// </summary>
        Task PutQuestionFormDescriptorAsync(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutQuestionFormDescriptorAsyncWithHttpInfo(string id, RalvoBexQuestionFormDescriptor questionFormDescriptor, string ifMatch = null);

    }
}
