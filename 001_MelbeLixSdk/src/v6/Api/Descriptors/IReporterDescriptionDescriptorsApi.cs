/*
 * Declares the client contract for reporter description descriptors: delete by id, tracked
 * deletions, list with an optional id filter, fetch by id, key changes, create and replace. The
 * operations split into list calls, which share offset, limit, a min and max change version, a
 * totalCount flag and a snapshot identifier, and single-record calls, which take a string id plus
 * optional precondition strings. Every operation is offered as plain and ApiResponse-returning
 * synchronous methods and as their Task-based asynchronous counterparts with the same parameters.
 * Callers choose the ApiResponse form when they need more than the deserialized body.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// An IApiAccessor, so code that holds an IReporterDescriptionDescriptorsApi can also use it
    /// where that base type is expected. Implementers must provide all 28 members below.
    /// </summary>
    public interface IReporterDescriptionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The required string id is followed by an optional ifMatch that defaults to null. The
        /// void return means a caller gets no result value unless it uses
        /// DeleteReporterDescriptionDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteReporterDescriptionDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// totalCount is bool?, so it has three states: null when omitted, true, or false. Because
        /// it sits fifth, between maxChangeVersion and snapshotIdentifier, a caller who only wants
        /// totalCount must either pass four nulls before it or use a named argument, such as
        /// totalCount: true.
        /// </summary>
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete> DeletesReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds reporterDescriptionDescriptorId as an int? filter on top of the shared window. That
        /// filter is numeric, while GetReporterDescriptionDescriptorsById takes a string id.
        /// </summary>
        List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional strings of the same type. A
        /// positional call such as GetReporterDescriptionDescriptorsById(id, null, snap) is needed
        /// to set only the snapshot, and swapping them goes unnoticed by the compiler.
        /// </summary>
        RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange> KeyChangesReporterDescriptionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, and its WithHttpInfo twin returns
        /// ApiResponse&lt;object&gt;. No identifier is passed, so any key has to travel inside the
        /// model.
        /// </summary>
        void PostReporterDescriptionDescriptor(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        ApiResponse<object> PostReporterDescriptionDescriptorWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        /// <summary>
        /// Replacement takes the id separately from the model, followed by an optional ifMatch.
        /// </summary>
        void PutReporterDescriptionDescriptor(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        ApiResponse<object> PutReporterDescriptionDescriptorWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Async counterparts keep the synchronous names with Async inserted before the
        /// WithHttpInfo suffix, for example
        /// DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo. None of them take a
        /// CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteReporterDescriptionDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>> DeletesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorDelete>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>> KeyChangesReporterDescriptionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReporterDescriptionDescriptorKeyChange>>> KeyChangesReporterDescriptionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostReporterDescriptionDescriptorAsync(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo(RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task PutReporterDescriptionDescriptorAsync(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        /// <summary>
        /// The final async replace mirrors PutReporterDescriptionDescriptorWithHttpInfo argument
        /// for argument, returning Task&lt;ApiResponse&lt;object&gt;&gt; in place of
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo(string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
