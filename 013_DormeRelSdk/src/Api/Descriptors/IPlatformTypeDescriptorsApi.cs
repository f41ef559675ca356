/*
 * Declares the client-side contract for RalvoBexPlatformTypeDescriptor records and their change
 * history. It covers eight operations: delete, read, create and replace a single record, a
 * filtered list read, a partition query, and two feeds of tracked deletions and key changes. Each
 * operation is offered four times: a blocking call, a blocking call ending in WithHttpInfo that
 * returns an ApiResponse wrapper, and Task-returning counterparts of both. Apart from ids and
 * request bodies, every parameter is nullable with a null default, so callers can name only the
 * arguments they want to set.
 */
namespace DormeRel.Sdk.Api.Descriptors
{
    using DormeRel.Sdk.Client;
    using DormeRel.Sdk.Models.Descriptors;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so any instance can be passed to code typed
    /// against that base interface.
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes only the key and an optional ifMatch value and returns nothing. A caller who needs
        /// the response details must use the WithHttpInfo form on the next line.
        /// </summary>
        void DeletePlatformTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The plain form returns void, so this form returns ApiResponse&lt;object&gt;. Post and
        /// Put use the same wrapper type for their WithHttpInfo forms.
        /// </summary>
        ApiResponse<object> DeletePlatformTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the tracked-deletion feed as TrackedChangesRalvoBexPlatformTypeDescriptorDelete
        /// items. Offset and limit page the results, and minChangeVersion and maxChangeVersion,
        /// both long?, bound the change range. Unlike the main list read, it has no pageToken,
        /// pageSize or per-field filters.
        /// </summary>
        List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete> DeletesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The main list read offers two paging styles, offset/limit and pageToken/pageSize, plus
        /// one optional filter per descriptor field. The namespace filter is spelled _namespace
        /// because namespace is a reserved C# keyword, so named-argument calls must use the
        /// underscore.
        /// </summary>
        List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one record by id. Among the reads, only this one takes a conditional value,
        /// ifNoneMatch, while Delete and Put take ifMatch instead.
        /// </summary>
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same field filters and change-version bounds as the list read, but no paging
        /// arguments; its only extra input is number. Its result type, InlineResponse200, is shared
        /// with the partition query in IPopulationServedDescriptorsApi.
        /// </summary>
        InlineResponse200 GetPlatformTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetPlatformTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the same parameter list as the deletion feed, but its items are
        /// TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange> KeyChangesPlatformTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a record from the body alone, with no id argument. Put, by contrast, takes the
        /// id separately from the body.
        /// </summary>
        void PostPlatformTypeDescriptor(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        ApiResponse<object> PostPlatformTypeDescriptorWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// Replaces the record addressed by id with the given body. The ifMatch argument is
        /// optional and null by default.
        /// </summary>
        void PutPlatformTypeDescriptor(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlatformTypeDescriptorWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each blocking member is repeated in Task form with identical parameters
        /// and defaults: void becomes Task and a result T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeletePlatformTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffixes come in the order Async then WithHttpInfo, so the wrapper form is named
        /// DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo, not ...WithHttpInfoAsync.
        /// </summary>
        Task<ApiResponse<object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>> DeletesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorDelete>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same fifteen optional arguments as the blocking list read, in the same order, so
        /// positional calls carry over unchanged when switching to the Task form.
        /// </summary>
        Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like its blocking form, it resolves to InlineResponse200 and accepts no offset, limit,
        /// pageToken or pageSize.
        /// </summary>
        Task<InlineResponse200> GetPlatformTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetPlatformTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>> KeyChangesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPlatformTypeDescriptorKeyChange>>> KeyChangesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes with no value. The response wrapper is available only through
        /// PostPlatformTypeDescriptorAsyncWithHttpInfo on the next line.
        /// </summary>
        Task PostPlatformTypeDescriptorAsync(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        Task<ApiResponse<object>> PostPlatformTypeDescriptorAsyncWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// Keeps the argument order id, body, ifMatch from the blocking Put, with only ifMatch
        /// optional.
        /// </summary>
        Task PutPlatformTypeDescriptorAsync(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPlatformTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
    }
}
