/*
 * Declares the client contract for retest indicator descriptor resources: delete by id, list
 * delete and key-change tracking entries, query lists, fetch one by id, fetch partitions, create,
 * and replace by id. Every operation appears four times. There is a synchronous call returning
 * just the payload or nothing, and a synchronous WithHttpInfo call returning the payload wrapped
 * in ApiResponse. Each of these two also has a Task-returning Async version with identical
 * parameters. The interface holds no state and requires no call order, and any implementation must
 * also supply the members inherited from IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// An implementing class must provide all thirty-two members declared below plus those of
    /// IApiAccessor, so adding an operation means adding all four of its variants to keep the sync,
    /// async and WithHttpInfo sets aligned.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null, so a caller can omit it. The void
        /// return hands back no response data; the WithHttpInfo form below exposes it.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same inputs as the plain delete, but the result is ApiResponse&lt;Object&gt;, since
        /// there is no typed payload to carry.
        /// </summary>
        ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// All six parameters are nullable with null defaults, so a call with no arguments
        /// compiles. The result is a list of TrackedChanges delete entries rather than
        /// RalvoBexRetestIndicatorDescriptor objects.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete> DeletesRetestIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Fifteen optional parameters cover two paging styles (offset/limit and
        /// pageToken/pageSize), a min/max change-version window and totalCount. They also filter on
        /// codeValue, description, effective dates, id, _namespace and shortDescription, and take
        /// useSnapshot. _namespace keeps its leading underscore because namespace is a reserved C#
        /// keyword.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// The parameter list and defaults are identical to the plain query, and only the
        /// ApiResponse wrapping differs, so a parameter added to one must be added to the other.
        /// </summary>
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Only the string id is required, with ifNoneMatch and useSnapshot optional, and a single
        /// descriptor comes back instead of a list.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the list query's filters and change-version window but none of its paging
        /// arguments, and puts an optional number first instead. The result is InlineResponse200,
        /// the same type the school category interface returns for partitions.
        /// </summary>
        InlineResponse200 GetRetestIndicatorDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetRetestIndicatorDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Same six optional parameters as the deletes query, in the same order, but it returns
        /// KeyChange tracking entries instead of Delete ones.
        /// </summary>
        List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange> KeyChangesRetestIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the descriptor body, with no id or ifMatch argument, unlike Put.
        /// </summary>
        void PostRetestIndicatorDescriptor (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);

        ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);

        /// <summary>
        /// id comes before the body and ifMatch comes last, so positional callers depend on that
        /// order; ifMatch is the only optional argument.
        /// </summary>
        void PutRetestIndicatorDescriptor (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);

        ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members start here and mirror the synchronous ones one for one, with the same
        /// parameter lists and defaults. None of them accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteRetestIndicatorDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;Object&gt;&gt; rather than a plain Task, matching the
        /// synchronous WithHttpInfo delete.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>> DeletesRetestIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorDelete>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Async twin of the fifteen-parameter list query, and its argument order and defaults
        /// match the synchronous form exactly.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns Task&lt;InlineResponse200&gt;, and number stays the first parameter as in the
        /// synchronous partitions call.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetRetestIndicatorDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetRetestIndicatorDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>> KeyChangesRetestIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRetestIndicatorDescriptorKeyChange>>> KeyChangesRetestIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a Task with no result, like the synchronous void Post; the WithHttpInfo variant
        /// that follows carries the response.
        /// </summary>
        System.Threading.Tasks.Task PostRetestIndicatorDescriptorAsync (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo (RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);

        /// <summary>
        /// Asynchronous replace by id with an optional ifMatch, completing the last operation group
        /// in the contract.
        /// </summary>
        System.Threading.Tasks.Task PutRetestIndicatorDescriptorAsync (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo (string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
    }
}
