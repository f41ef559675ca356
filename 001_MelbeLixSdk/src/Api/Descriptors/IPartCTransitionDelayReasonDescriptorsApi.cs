/*
 * Declares the same eight-operation contract as IOtherNameTypeDescriptorsApi, argument for
 * argument, but for NePartCTransitionDelayReasonDescriptor records and their TrackedChangesNe
 * entry types. Every operation appears as a payload-only synchronous method and as a WithHttpInfo
 * method that wraps that payload in ApiResponse<T>, using object when there is no payload. Both
 * have Async versions returning Task or Task<T>. Arguments other than ids and models are nullable
 * and default to null. The interface keeps no state and requires no call sequence.
 */
namespace MelbeLix.Sdk.Api.Descriptors
{
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Descriptors;
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Extends IApiAccessor, so an instance of this interface can also be used wherever that
    /// accessor type is expected.
    /// </summary>
    public interface IPartCTransitionDelayReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the id; ifMatch is optional, and nothing is returned to the caller.
        /// </summary>
        void DeletePartCTransitionDelayReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the delete has no model to hand back.
        /// </summary>
        ApiResponse<object> DeletePartCTransitionDelayReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Yields TrackedChangesNePartCTransitionDelayReasonDescriptorDelete entries. The six
        /// optional arguments are the page window (offset, limit), long change-version bounds,
        /// totalCount and useSnapshot.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorDelete> DeletesPartCTransitionDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorDelete>> DeletesPartCTransitionDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts both offset/limit and pageToken/pageSize paging, then one filter per descriptor
        /// field. effectiveBeginDate and effectiveEndDate are DateTime?, so each can be left null,
        /// which a plain DateTime could not be.
        /// </summary>
        System.Collections.Generic.List<NePartCTransitionDelayReasonDescriptor> GetPartCTransitionDelayReasonDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// _namespace carries an underscore because namespace is reserved in C#; pass it by name as
        /// _namespace: when skipping the arguments before it.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<NePartCTransitionDelayReasonDescriptor>> GetPartCTransitionDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a single NePartCTransitionDelayReasonDescriptor rather than a list; id is
        /// required, while ifNoneMatch and useSnapshot may stay null.
        /// </summary>
        NePartCTransitionDelayReasonDescriptor GetPartCTransitionDelayReasonDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<NePartCTransitionDelayReasonDescriptor> GetPartCTransitionDelayReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes number where the list call takes offset, limit, pageToken, pageSize and
        /// totalCount. The remaining filters match, and the answer is InlineResponse200.
        /// </summary>
        InlineResponse200 GetPartCTransitionDelayReasonDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetPartCTransitionDelayReasonDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Parameters match DeletesPartCTransitionDelayReasonDescriptors exactly; only the entry
        /// type differs, being TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange> KeyChangesPartCTransitionDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange>> KeyChangesPartCTransitionDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The model is the only argument, with no id or ifMatch, in contrast to the put method.
        /// </summary>
        void PostPartCTransitionDelayReasonDescriptor(NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor);

        ApiResponse<object> PostPartCTransitionDelayReasonDescriptorWithHttpInfo(NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor);

        /// <summary>
        /// Argument order is id, model, then the optional ifMatch, so a positional call must give
        /// the id first.
        /// </summary>
        void PutPartCTransitionDelayReasonDescriptor(string id, NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor, string ifMatch = null);

        ApiResponse<object> PutPartCTransitionDelayReasonDescriptorWithHttpInfo(string id, NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async versions follow. Each keeps its synchronous twin's parameters and defaults,
        /// gains Async before any WithHttpInfo suffix, and turns void or T into Task or
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeletePartCTransitionDelayReasonDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeletePartCTransitionDelayReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorDelete>> DeletesPartCTransitionDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorDelete>>> DeletesPartCTransitionDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Awaiting gives List&lt;NePartCTransitionDelayReasonDescriptor&gt;; like every async
        /// member here, it offers no CancellationToken parameter.
        /// </summary>
        Task<System.Collections.Generic.List<NePartCTransitionDelayReasonDescriptor>> GetPartCTransitionDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<NePartCTransitionDelayReasonDescriptor>>> GetPartCTransitionDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<NePartCTransitionDelayReasonDescriptor> GetPartCTransitionDelayReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<NePartCTransitionDelayReasonDescriptor>> GetPartCTransitionDelayReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// As an example of the naming rule, GetPartCTransitionDelayReasonDescriptorsPartitions
        /// becomes GetPartCTransitionDelayReasonDescriptorsPartitionsAsync here and
        /// GetPartCTransitionDelayReasonDescriptorsPartitionsAsyncWithHttpInfo below.
        /// </summary>
        Task<InlineResponse200> GetPartCTransitionDelayReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetPartCTransitionDelayReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange>> KeyChangesPartCTransitionDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNePartCTransitionDelayReasonDescriptorKeyChange>>> KeyChangesPartCTransitionDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a bare Task whose completion carries no value, matching the void synchronous
        /// post.
        /// </summary>
        Task PostPartCTransitionDelayReasonDescriptorAsync(NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor);

        Task<ApiResponse<object>> PostPartCTransitionDelayReasonDescriptorAsyncWithHttpInfo(NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor);

        Task PutPartCTransitionDelayReasonDescriptorAsync(string id, NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;object&gt;&gt; for the put, taking the id, the model and
        /// the optional ifMatch as in the synchronous form.
        /// </summary>
        Task<ApiResponse<object>> PutPartCTransitionDelayReasonDescriptorAsyncWithHttpInfo(string id, NePartCTransitionDelayReasonDescriptor partCTransitionDelayReasonDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
