/*
 * Declares the client contract for OldEthnicityDescriptor records: delete by id, list deletes,
 * list records, get by id, list key changes, post and put. Each is offered as a plain call, a
 * WithHttpInfo call returning ApiResponse, and Task-returning versions of both. The
 * change-tracking listings share one parameter list of paging, change-version, total-count and
 * snapshot arguments, all nullable and defaulting to null. The interface keeps no state.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor. The 28 members split into 14 synchronous ones followed by their 14
    /// async counterparts.
    /// </summary>
    public interface IOldEthnicityDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the string id and an optional ifMatch and returns void, while its
        /// WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteOldEthnicityDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOldEthnicityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, and the version bounds are long?. A window such as
        /// minChangeVersion: 100, maxChangeVersion: 200 can be passed with every other argument
        /// left at null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorDelete> DeletesOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorDelete>> DeletesOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// An extra int? oldEthnicityDescriptorId sits before snapshotIdentifier, which makes seven
        /// optional parameters instead of six.
        /// </summary>
        System.Collections.Generic.List<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexOldEthnicityDescriptor for a string id, with ifNoneMatch and
        /// snapshotIdentifier both optional.
        /// </summary>
        RalvoBexOldEthnicityDescriptor GetOldEthnicityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change listing shares the deletes listing's parameters and differs only in its
        /// KeyChange element type.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange> KeyChangesOldEthnicityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>> KeyChangesOldEthnicityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post needs only the body, with no id or ifMatch.
        /// </summary>
        void PostOldEthnicityDescriptor(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        ApiResponse<Object> PostOldEthnicityDescriptorWithHttpInfo(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        /// <summary>
        /// Put takes the id, then the body, with ifMatch optional and last.
        /// </summary>
        void PutOldEthnicityDescriptor(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOldEthnicityDescriptorWithHttpInfo(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block uses the same names with Async inserted before any WithHttpInfo suffix
        /// and the same parameters. Task replaces void, Task&lt;T&gt; replaces T, and there is no
        /// CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteOldEthnicityDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOldEthnicityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorDelete>> DeletesOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorDelete>>> DeletesOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexOldEthnicityDescriptor>>> GetOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>> KeyChangesOldEthnicityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexOldEthnicityDescriptorKeyChange>>> KeyChangesOldEthnicityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async post returns a bare Task, and its WithHttpInfo form returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostOldEthnicityDescriptorAsync(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOldEthnicityDescriptorAsyncWithHttpInfo(RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task PutOldEthnicityDescriptorAsync(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOldEthnicityDescriptorAsyncWithHttpInfo(string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
    }
}
