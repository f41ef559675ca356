/*
 * Declares the client calls for behavior descriptor records. The calls cover deleting one by id,
 * listing tracked deletions and key changes, reading a page or a single record, creating a record
 * and replacing one. Each operation comes in four forms: a blocking call that yields the model, a
 * blocking call that yields it inside an ApiResponse, and Task-returning versions of both. A
 * caller picks a form by whether it awaits and whether it needs the wrapper.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extending IApiAccessor means every implementation must meet that contract as well as the
    /// methods below. Each optional parameter is a nullable type or a string that defaults to null,
    /// so a caller can pass only the ones it needs, by name.
    /// </summary>
    public  interface IBehaviorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// This returns nothing, while its WithHttpInfo twin returns ApiResponse&lt;object&gt;.
        /// Post and Put follow the same pairing, so use the twin whenever the wrapper itself is
        /// needed.
        /// </summary>
        void DeleteBehaviorDescriptorById(string id, string ifMatch = default);
        ApiResponse<object> DeleteBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// This lists tracked deletions rather than live records. It takes the same paging,
        /// change-version window and totalCount as GetBehaviorDescriptors, but none of that
        /// method's record filters. The version bounds are long, while offset and limit are int.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorDelete> DeletesBehaviorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// behaviorDescriptorId is an int filter, unlike the string id taken by
        /// GetBehaviorDescriptorsById. The two are different parameters and can't be swapped for
        /// each other.
        /// </summary>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? behaviorDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? behaviorDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// This reads one record by its string id and accepts ifNoneMatch and a snapshot
        /// identifier. The delete and put calls instead take ifMatch and no snapshot identifier.
        /// </summary>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// The parameter list matches DeletesBehaviorDescriptors exactly, but each element of the
        /// result is a key-change entry instead of a deletion entry.
        /// </summary>
        List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange> KeyChangesBehaviorDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Creation takes only the body, with no id and no ifMatch. Replacement, by contrast, needs
        /// the id of the record it targets.
        /// </summary>
        void PostBehaviorDescriptor(RalvoBexBehaviorDescriptor behaviorDescriptor);
        ApiResponse<object> PostBehaviorDescriptorWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        void PutBehaviorDescriptor(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = default);
        ApiResponse<object> PutBehaviorDescriptorWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = default);
        /// <summary>
        /// The asynchronous forms mirror the blocking ones argument for argument; only the return
        /// type changes, to Task or a Task of the same result.
        /// </summary>
        Task DeleteBehaviorDescriptorByIdAsync(string id, string ifMatch = default);
        /// <summary>
        /// The name puts Async before WithHttpInfo, and an implementation must use exactly this
        /// order to match the interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>> DeletesBehaviorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorDelete>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? behaviorDescriptorId = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? behaviorDescriptorId = default, string snapshotIdentifier = default);
        Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>> KeyChangesBehaviorDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBehaviorDescriptorKeyChange>>> KeyChangesBehaviorDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task PostBehaviorDescriptorAsync(RalvoBexBehaviorDescriptor behaviorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostBehaviorDescriptorAsyncWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);
        Task PutBehaviorDescriptorAsync(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> PutBehaviorDescriptorAsyncWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch = default);
    }
}
