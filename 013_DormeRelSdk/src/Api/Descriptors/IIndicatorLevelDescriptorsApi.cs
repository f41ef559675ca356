/*
 * Declares the client contract for one descriptor resource as eight operations, each offered in
 * four shapes: delete by id, list deletions, list, get by id, partitions, key changes, create and
 * replace. The plain form returns the payload or nothing. The WithHttpInfo form returns the same
 * result wrapped in ApiResponse<T>. The Async and AsyncWithHttpInfo forms deliver those same two
 * results inside a Task. Every optional parameter defaults to null, so a caller can name only the
 * arguments it sets.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// An implementer must supply all 32 members below as well as whatever IApiAccessor requires.
    /// An operation added here needs all four of its shapes to keep the pattern consistent.
    /// </summary>
    public interface IIndicatorLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the target id and an optional ifMatch string, and returns void. The WithHttpInfo
        /// variant two lines down is the synchronous way to get a response wrapper for this call.
        /// </summary>
        void DeleteIndicatorLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Despite the Deletes prefix, this member takes no id and returns a list of
        /// TrackedChangesRalvoBexIndicatorLevelDescriptorDelete records. The list is bounded by the
        /// long minChangeVersion/maxChangeVersion pair and paged by offset and limit.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete> DeletesIndicatorLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The type argument is object because the matching plain member returns void and has no
        /// typed payload to carry.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> DeleteIndicatorLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>> DeletesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The list query accepts two paging styles side by side, offset/limit and
        /// pageToken/pageSize, plus totalCount and the field filters. The leading underscore on
        /// _namespace is required because namespace is a reserved C# keyword.
        /// </summary>
        System.Collections.Generic.List<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Unlike the singular delete, post and put members, this name uses the plural Descriptors,
        /// which matters when searching for it. It takes ifNoneMatch rather than ifMatch, and
        /// useSnapshot like the list queries.
        /// </summary>
        RalvoBexIndicatorLevelDescriptor GetIndicatorLevelDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the list query's filters and change-version bounds, but none of its offset, limit,
        /// pageToken, pageSize or totalCount parameters. In their place it has a single int?
        /// number.
        /// </summary>
        InlineResponse200 GetIndicatorLevelDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<InlineResponse200> GetIndicatorLevelDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same parameter list as the deletes query, so code that pages through deletions
        /// can page key changes the same way; only the element type differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange> KeyChangesIndicatorLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>> KeyChangesIndicatorLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the descriptor body, with no id and no ifMatch, unlike Put, which needs an id
        /// as well as the body.
        /// </summary>
        void PostIndicatorLevelDescriptor(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        /// <summary>
        /// The id and the body are separate parameters, so the signature does not tie the id to any
        /// value inside the body.
        /// </summary>
        void PutIndicatorLevelDescriptor(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PostIndicatorLevelDescriptorWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PutIndicatorLevelDescriptorWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members mirror the synchronous ones parameter for parameter. A void operation
        /// becomes a bare Task and a value-returning one becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteIndicatorLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>> DeletesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The suffix order here is AsyncWithHttpInfo, not WithHttpInfoAsync, and every async
        /// wrapper variant in this interface follows it.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteIndicatorLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorDelete>>> DeletesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional parameters, in the same order, as the synchronous
        /// GetIndicatorLevelDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexIndicatorLevelDescriptor>>> GetIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexIndicatorLevelDescriptor> GetIndicatorLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexIndicatorLevelDescriptor>> GetIndicatorLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Resolves to the same InlineResponse200 type that the institution telephone number type
        /// interface uses for its partitions.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetIndicatorLevelDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<InlineResponse200>> GetIndicatorLevelDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>> KeyChangesIndicatorLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIndicatorLevelDescriptorKeyChange>>> KeyChangesIndicatorLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this Task yields no value, just as the synchronous Post returns void.
        /// </summary>
        System.Threading.Tasks.Task PostIndicatorLevelDescriptorAsync(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task PutIndicatorLevelDescriptorAsync(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Both the Post and Put async wrapper forms resolve to ApiResponse&lt;object&gt;, matching
        /// their synchronous WithHttpInfo counterparts.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostIndicatorLevelDescriptorAsyncWithHttpInfo(RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutIndicatorLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexIndicatorLevelDescriptor indicatorLevelDescriptor, string ifMatch = null);
    }
}
