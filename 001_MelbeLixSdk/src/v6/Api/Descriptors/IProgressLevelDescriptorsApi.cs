/*
 * Declares the client operations for progress level descriptors, following the same
 * seven-operation layout as its sibling descriptor interfaces. Each operation exists as a blocking
 * call, a blocking call returning ApiResponse<T>, an awaitable Task, and an awaitable Task
 * returning ApiResponse<T>. The list read and the two change feeds share offset, limit,
 * change-version bounds, totalCount and snapshotIdentifier. Single-item calls address a record by
 * string id.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also provide that interface's members. The
    /// null defaults written here are the ones used by calls made through this interface type.
    /// </summary>
    public interface IProgressLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. Omitting ifMatch passes null.
        /// </summary>
        void DeleteProgressLevelDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void form above but returns ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteProgressLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletions as a list. The nullable filters let a caller omit any of them,
        /// e.g. passing only limit: 100 leaves offset, the change-version bounds, totalCount and
        /// snapshotIdentifier at null.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorDelete> DeletesProgressLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only parameter that differs from the feeds is progressLevelDescriptorId, an int?
        /// filter placed before snapshotIdentifier. Positional callers must therefore account for
        /// it when passing snapshotIdentifier.
        /// </summary>
        List<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id plus optional ifNoneMatch and snapshotIdentifier, both null when
        /// omitted.
        /// </summary>
        RalvoBexProgressLevelDescriptor GetProgressLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list is identical to the deleted-item feed, but the element type is the
        /// key-change record rather than the delete record.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange> KeyChangesProgressLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts just the progressLevelDescriptor body, with no id or ifMatch argument.
        /// </summary>
        void PostProgressLevelDescriptor(RalvoBexProgressLevelDescriptor progressLevelDescriptor);

        ApiResponse<Object> PostProgressLevelDescriptorWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        /// <summary>
        /// Replace takes the string id, then the body, then the optional ifMatch.
        /// </summary>
        void PutProgressLevelDescriptor(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

        ApiResponse<Object> PutProgressLevelDescriptorWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each blocking member has a Task-returning counterpart with the same parameters
        /// and defaults. Value-returning calls become Task&lt;T&gt;, and void calls become Task.
        /// </summary>
        Task DeleteProgressLevelDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteProgressLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>>> DeletesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> GetProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? progressLevelDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the same element type as the blocking key-change feed.
        /// </summary>
        Task<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>>> KeyChangesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgressLevelDescriptorAsync(RalvoBexProgressLevelDescriptor progressLevelDescriptor);

        Task<ApiResponse<Object>> PostProgressLevelDescriptorAsyncWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        /// <summary>
        /// Keep the id, body, ifMatch order aligned with the blocking put so that both forms accept
        /// the same positional arguments.
        /// </summary>
        Task PutProgressLevelDescriptorAsync(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutProgressLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
    }
}
