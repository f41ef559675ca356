/*
 * Defines the same operation set for survey category descriptors: delete, list deletions, list,
 * read by id, list key changes, post and put. Each comes as a plain call and an
 * ApiResponse-wrapped WithHttpInfo call, and the whole set is repeated as async members returning
 * Task or Task<T>. Optional arguments are nullable and default to null, so a caller can supply,
 * for example, only limit by naming it. The IApiAccessor base adds its own members to what an
 * implementation must provide.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface ISurveyCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch is optional. Nothing is returned, so any response
        /// detail is reachable only through DeleteSurveyCategoryDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteSurveyCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSurveyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletions as a List. offset and limit are int?, minChangeVersion and
        /// maxChangeVersion are long?, and totalCount is bool?; each stays null unless the caller
        /// passes it.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete> DeletesSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only this list query and its wrapped and async twins accept surveyCategoryDescriptorId.
        /// It is an int?, unlike the string id that GetSurveyCategoryDescriptorsById takes.
        /// </summary>
        List<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexSurveyCategoryDescriptor rather than a List. ifNoneMatch and
        /// snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexSurveyCategoryDescriptor GetSurveyCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same filters as DeletesSurveyCategoryDescriptors, without the id filter that
        /// the Get list has. The element type is the KeyChange tracked-change model.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange> KeyChangesSurveyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post is the only write without an id argument; the model is its sole input.
        /// </summary>
        void PostSurveyCategoryDescriptor(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        ApiResponse<object> PostSurveyCategoryDescriptorWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        /// <summary>
        /// Put's parameter order is id, then model, then the optional ifMatch, so positional calls
        /// must keep that order.
        /// </summary>
        void PutSurveyCategoryDescriptor(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutSurveyCategoryDescriptorWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each sync member has an async counterpart with identical parameters. Void
        /// members become Task, and T results become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>> DeletesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorDelete>>> DeletesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async list keeps surveyCategoryDescriptorId between totalCount and
        /// snapshotIdentifier, just as the sync signature does, so positional arguments line up the
        /// same way.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCategoryDescriptor>>> GetSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyCategoryDescriptor> GetSurveyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCategoryDescriptor>> GetSurveyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>> KeyChangesSurveyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyCategoryDescriptorKeyChange>>> KeyChangesSurveyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this Task yields no value. PostSurveyCategoryDescriptorAsyncWithHttpInfo
        /// returns Task&lt;ApiResponse&lt;object&gt;&gt; for callers who need the response.
        /// </summary>
        System.Threading.Tasks.Task PostSurveyCategoryDescriptorAsync(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyCategoryDescriptorAsyncWithHttpInfo(RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor);
        System.Threading.Tasks.Task PutSurveyCategoryDescriptorAsync(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyCategoryDescriptor surveyCategoryDescriptor, string ifMatch = null);
    }
}
