/*
 * Declares the operations on posting result descriptor records: deleting one by id, listing
 * records, listing tracked deletions or key changes, fetching one by id, requesting partitions,
 * and creating or replacing a record. Each operation appears four times, as a blocking call and a
 * Task-returning Async call, and each of those has a plain form and a WithHttpInfo form that
 * returns the same payload wrapped in ApiResponse<T>. The interface holds no state and sets no
 * order of calls, so every call carries all of its own inputs.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must supply that interface's members as well as
    /// the 32 methods declared here.
    /// </summary>
    public interface IPostingResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch defaults to null. With a void return there is no value to
        /// inspect, so a caller who needs more than "no exception" should use the WithHttpInfo
        /// overload below.
        /// </summary>
        void DeletePostingResultDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the call above. The payload type is object rather than a
        /// descriptor, so the ApiResponse wrapper itself is what this overload adds.
        /// </summary>
        ApiResponse<object> DeletePostingResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked deletion entries rather than live descriptors. Results are paged by
        /// offset and limit and bounded by minChangeVersion and maxChangeVersion; leaving every
        /// argument null sets no paging or version bound from the caller's side.
        /// </summary>
        List<TrackedChangesRalvoBexPostingResultDescriptorDelete> DeletesPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two paging styles together, offset/limit and pageToken/pageSize, plus field
        /// filters: codeValue, description, the effective begin and end dates, id, _namespace and
        /// shortDescription. Every argument is optional, so a call with no arguments is valid. The
        /// leading underscore in _namespace is needed because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexPostingResultDescriptor> GetPostingResultDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes a required id plus optional ifNoneMatch and useSnapshot, and returns a single
        /// descriptor rather than a list.
        /// </summary>
        RalvoBexPostingResultDescriptor GetPostingResultDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the list call's filters but swaps its paging arguments for number. It returns
        /// InlineResponse200, the same type the partitions call in
        /// IPrimaryLearningDeviceAccessDescriptorsApi returns, rather than a descriptor type.
        /// </summary>
        InlineResponse200 GetPostingResultDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPostingResultDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameters as the deletes call but returns key change entries, so one
        /// version window can be passed to both to request each kind of tracked change for that
        /// range.
        /// </summary>
        List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange> KeyChangesPostingResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the descriptor body and no id. Put, below, takes the id separately from
        /// the body and adds an optional ifMatch, matching the delete call.
        /// </summary>
        void PostPostingResultDescriptor(RalvoBexPostingResultDescriptor postingResultDescriptor);
        ApiResponse<object> PostPostingResultDescriptorWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);
        void PutPostingResultDescriptor(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        ApiResponse<object> PutPostingResultDescriptorWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        /// <summary>
        /// From here to the end, the async members repeat the synchronous ones one for one with
        /// identical parameters. A void call becomes Task and a result T becomes Task&lt;T&gt;, so
        /// awaiting one yields the same type as its blocking counterpart.
        /// </summary>
        Task DeletePostingResultDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePostingResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorDelete>>> DeletesPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexPostingResultDescriptor>>> GetPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetPostingResultDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetPostingResultDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPostingResultDescriptorKeyChange>>> KeyChangesPostingResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostPostingResultDescriptorAsync(RalvoBexPostingResultDescriptor postingResultDescriptor);
        Task<ApiResponse<object>> PostPostingResultDescriptorAsyncWithHttpInfo(RalvoBexPostingResultDescriptor postingResultDescriptor);
        Task PutPostingResultDescriptorAsync(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPostingResultDescriptorAsyncWithHttpInfo(string id, RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
    }
}
