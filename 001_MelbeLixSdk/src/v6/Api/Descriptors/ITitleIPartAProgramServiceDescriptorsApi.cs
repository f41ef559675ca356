/*
 * Declares the client contract for one descriptor resource through seven operations: delete by id,
 * list deletions, list records, get by id, list key changes, create and replace. Each operation
 * comes in four forms. A plain method returns the decoded payload or nothing, and its WithHttpInfo
 * twin returns the same payload wrapped in ApiResponse. Each of those two also has a
 * Task-returning Async counterpart with the same parameters. Every optional parameter is nullable
 * and defaults to null, so callers pass only the values they need; any state or required call
 * order belongs to implementations, not to this contract.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementation must meet that contract as well as the
    /// 28 methods below, and code holding this interface can reach both.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one record by a string id, while the list query filters by an int? id, so
        /// callers may need to convert between the two. ifMatch may be omitted; the void return
        /// means a caller who needs response details must use the WithHttpInfo form.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object because no typed body is declared for a delete, so the
        /// wrapper itself is what the caller inspects.
        /// </summary>
        ApiResponse<Object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion change records rather than descriptors. It shares paging and
        /// change-version parameters with the list query but has no id filter.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete> DeletesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only operation with an int? titleIPartAProgramServiceDescriptorId filter.
        /// Passing null for every argument leaves all filters unset.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and replace, and returns a
        /// single descriptor instead of a list.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as the deletions query, but each returned record is a
        /// key-change entry rather than a delete entry.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange> KeyChangesTitleIPartAProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, whereas replace below needs the
        /// string id alongside the model.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        ApiResponse<Object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        /// <summary>
        /// Replace needs both the string id and the full model, plus the same optional ifMatch as
        /// delete.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous method has an async twin with identical parameters. void
        /// becomes Task, T becomes Task&lt;T&gt;, and WithHttpInfo forms are named
        /// AsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>> KeyChangesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);
        System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
    }
}
