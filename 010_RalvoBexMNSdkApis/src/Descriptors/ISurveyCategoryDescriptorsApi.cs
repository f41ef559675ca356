/*
 * Defines the operations available on survey category descriptors as seven actions: remove by id,
 * read deletions, read the list, read one by id, read key changes, create, and replace by id. Each
 * action appears four times: synchronous returning the payload or void, synchronous returning an
 * ApiResponse around that payload, and Task-returning versions of both. The interface holds
 * signatures only, so code can be written against it while implementing classes provide the
 * behavior. All optional arguments default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers supply that interface's members too, alongside the 28
    /// listed here. Since no default bodies are given, each new member must be added to every
    /// implementing class.
    /// </summary>
    public interface ISurveyCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires a string id, and ifMatch may be omitted. The void return means a caller that
        /// wants the response wrapper calls DeleteSurveyCategoryDescriptorByIdWithHttpInfo instead.
        /// </summary>
        void DeleteSurveyCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Typed as ApiResponse&lt;Object&gt;, since a deletion carries no descriptor payload to
        /// return.
        /// </summary>
        ApiResponse<Object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletions and key changes take the same six nullable arguments in the same order:
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier.
        /// Null means not given, which is different from supplying 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete> DeletesSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? surveyCategoryDescriptorId between totalCount and snapshotIdentifier. A
        /// positional string in sixth place therefore does not compile here, although it does on
        /// the change-tracking lists, so callers using named arguments are unaffected by that
        /// difference.
        /// </summary>
        List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item lookup keys on a string id, while the list filter above uses an int?
        /// descriptor id, so the two identifiers are different kinds. ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange> KeyChangesSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts just the descriptor. Replace on the next line needs the string id ahead
        /// of the descriptor, followed by an optional ifMatch.
        /// </summary>
        void PostSurveyCategoryDescriptor(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        ApiResponse<Object> PostSurveyCategoryDescriptorWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        void PutSurveyCategoryDescriptor(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSurveyCategoryDescriptorWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member takes exactly the arguments of its synchronous counterpart and is
        /// named with Async before WithHttpInfo. Awaiting the returned Task yields the result and
        /// rethrows any exception it faulted with.
        /// </summary>
        Task DeleteSurveyCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>> KeyChangesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSurveyCategoryDescriptorAsync(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        Task<ApiResponse<Object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        Task PutSurveyCategoryDescriptorAsync(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
    }
}
