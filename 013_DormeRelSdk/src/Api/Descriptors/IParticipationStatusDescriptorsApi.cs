/*
 * Declares the client contract for participation status descriptor records, extending IApiAccessor
 * so any implementation must also meet that base interface. Eight operations are exposed: delete
 * by id, list deletions, list records, fetch by id, fetch partitions, list key changes, create and
 * replace. Each appears four times: a plain synchronous method, a synchronous WithHttpInfo method
 * returning ApiResponse of the same payload, and the Task-returning asynchronous counterparts of
 * both. A parameter change therefore has to be made in all four declarations to keep them aligned.
 * Every optional parameter defaults to null, because default for a nullable value type or a string
 * is null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    public interface IParticipationStatusDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Returns nothing on success; callers who need the ApiResponse wrapper use the
        /// WithHttpInfo form below, whose payload type is object because the void form has no
        /// result to carry.
        /// </summary>
        void DeleteParticipationStatusDescriptorById(string id, string ifMatch = null);


        ApiResponse<object> DeleteParticipationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists deletion entries rather than descriptor models, paged only by offset and limit and
        /// narrowed by the minChangeVersion and maxChangeVersion pair; unlike the record listing it
        /// takes no pageToken, pageSize or field filters.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete> DeletesParticipationStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);


        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// The widest signature here, with two paging styles (offset with limit, and pageToken with
        /// pageSize), a change-version range and field filters. For example,
        /// GetParticipationStatusDescriptors(limit: 25, codeValue: "X") passes those two values and
        /// leaves the other thirteen parameters null.
        /// </summary>
        List<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);


        /// <summary>
        /// Mirrors the listing above parameter for parameter, returning the list wrapped in
        /// ApiResponse; _namespace carries a leading underscore because namespace is a reserved C#
        /// keyword, and pageToken = default and id = null both yield null.
        /// </summary>
        ApiResponse<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default,long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Fetches one record by id and returns the model directly rather than a list; ifNoneMatch
        /// sits before useSnapshot, so a caller setting useSnapshot positionally must also pass
        /// ifNoneMatch.
        /// </summary>
        RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = default);


        ApiResponse<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);

        /// <summary>
        /// Returns an InlineResponse200 rather than a list; number replaces all four paging
        /// parameters and totalCount is absent, while the change-version range and field filters
        /// match the record listing.
        /// </summary>
        InlineResponse200 GetParticipationStatusDescriptorsPartitions(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);


        ApiResponse<InlineResponse200> GetParticipationStatusDescriptorsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);

        /// <summary>
        /// Takes the same six optional parameters, in the same order, as the deletion listing,
        /// differing only in the element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange> KeyChangesParticipationStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Create takes only the body object, with no id or ifMatch argument, whereas Put below
        /// takes the id separately from the body.
        /// </summary>
        void PostParticipationStatusDescriptor(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);


        ApiResponse<object> PostParticipationStatusDescriptorWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);

        /// <summary>
        /// The id comes first and separate from the body, with ifMatch last so it can be omitted.
        /// </summary>
        void PutParticipationStatusDescriptor(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);


        ApiResponse<object> PutParticipationStatusDescriptorWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// The asynchronous region repeats each synchronous signature with Task in place of void
        /// and Task&lt;T&gt; in place of T, adding an Async suffix placed before WithHttpInfo.
        /// </summary>
        Task DeleteParticipationStatusDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        /// <summary>
        /// Parameter order and defaults match GetParticipationStatusDescriptors exactly, so a call
        /// can move between the synchronous and asynchronous forms without changing its arguments.
        /// </summary>
        Task<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, string pageToken = default, int? pageSize = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null,  string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        Task<ApiResponse<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default);
        Task<InlineResponse200> GetParticipationStatusDescriptorsPartitionsAsync(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<ApiResponse<InlineResponse200>> GetParticipationStatusDescriptorsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = default, long? maxChangeVersion = default, string codeValue = default, string description = default, System.DateTime? effectiveBeginDate = default, System.DateTime? effectiveEndDate = default, string id = null, string _namespace = default, string shortDescription = default, bool? useSnapshot = default);
        Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);
        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>> KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, bool? useSnapshot = default);

        /// <summary>
        /// Awaiting this Task yields no value, matching the void synchronous create.
        /// </summary>
        Task PostParticipationStatusDescriptorAsync(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);

        Task<ApiResponse<object>> PostParticipationStatusDescriptorAsyncWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// Same argument order as PutParticipationStatusDescriptor: id, body, then the optional
        /// ifMatch.
        /// </summary>
        Task PutParticipationStatusDescriptorAsync(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutParticipationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
