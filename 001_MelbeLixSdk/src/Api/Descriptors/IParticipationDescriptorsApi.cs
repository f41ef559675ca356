/*
 * Declares, for RalvoBexParticipationDescriptor records, operations named for deleting one by id,
 * listing them with filters and paging, reading one by id, requesting partition data, listing
 * tracked deletes and key changes over a change-version range, and posting or putting a record.
 * Each operation appears in four forms: a blocking call, a blocking call that returns an
 * ApiResponse wrapper, and Task-based versions of both. All four forms share one parameter list.
 * The interface keeps no state and requires no order of calls; any configuration or shared state
 * lives with IApiAccessor and the implementing class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Any implementation has to supply the members of IApiAccessor in addition to the thirty-two
    /// methods below, which are eight operations times four forms.
    /// </summary>
    public interface IParticipationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so the caller gets no response object; use the WithHttpInfo form when
        /// the response is needed. ifMatch is the single optional parameter and defaults to null.
        /// </summary>
        void DeleteParticipationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Matches the plain delete's parameters but returns ApiResponse&lt;Object&gt;, since there
        /// is no typed body to carry; change both signatures together.
        /// </summary>
        ApiResponse<Object> DeleteParticipationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable with null defaults, so the method can be called with no
        /// arguments: offset and limit, a minChangeVersion/maxChangeVersion pair typed long,
        /// totalCount and useSnapshot. KeyChangesParticipationDescriptors takes the identical list.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationDescriptorDelete> DeletesParticipationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest signature here, with fifteen optional parameters: two paging pairs
        /// (offset/limit and pageToken/pageSize), the change-version pair, totalCount, string and
        /// DateTime filters such as codeValue and effectiveBeginDate, and useSnapshot last. Because
        /// every one defaults to null, pass them by name; inserting a parameter of an existing type
        /// could shift positional arguments in current calls without a compile error.
        /// </summary>
        List<RalvoBexParticipationDescriptor> GetParticipationDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Only id is required, and it is a string; ifNoneMatch and useSnapshot default to null.
        /// </summary>
        RalvoBexParticipationDescriptor GetParticipationDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the filters of GetParticipationDescriptors without either paging pair or
        /// totalCount and adds a number argument. It returns InlineResponse200, the same type the
        /// status-descriptor interface returns for its partitions call, so changing that model
        /// touches both.
        /// </summary>
        InlineResponse200 GetParticipationDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetParticipationDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameter list as DeletesParticipationDescriptors; only the element type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationDescriptorKeyChange> KeyChangesParticipationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The one operation with no optional parameter: the descriptor body is required, and no
        /// separate id is passed, unlike Put.
        /// </summary>
        void PostParticipationDescriptor (RalvoBexParticipationDescriptor participationDescriptor);
        ApiResponse<Object> PostParticipationDescriptorWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// Takes the id as its own argument before the body, with ifMatch as the only optional,
        /// trailing parameter.
        /// </summary>
        void PutParticipationDescriptor (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationDescriptorWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms repeat the synchronous signatures in the same order: void becomes
        /// Task, a return type T becomes Task&lt;T&gt;, and parameters are unchanged.
        /// </summary>
        Task DeleteParticipationDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorDelete>>> DeletesParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Task&lt;ApiResponse&lt;List&lt;...&gt;&gt;&gt; nests three generic layers; awaiting it
        /// gives the ApiResponse&lt;List&lt;RalvoBexParticipationDescriptor&gt;&gt; type that the
        /// blocking WithHttpInfo call returns.
        /// </summary>
        Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetParticipationDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetParticipationDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationDescriptorKeyChange>>> KeyChangesParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostParticipationDescriptorAsync (RalvoBexParticipationDescriptor participationDescriptor);
        Task<ApiResponse<Object>> PostParticipationDescriptorAsyncWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        Task PutParticipationDescriptorAsync (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the four Put forms; a change to Put's parameters must be made here, in
        /// PutParticipationDescriptorAsync and in both blocking versions.
        /// </summary>
        Task<ApiResponse<Object>> PutParticipationDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
    }
}
