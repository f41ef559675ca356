/*
 * Declares the client contract for residency status descriptor records: deleting one by id,
 * listing deletions and key changes over a change-version range, reading a filtered page or a
 * single record, requesting partitions, and creating or replacing a record. Each operation appears
 * in four forms with identical parameters: a synchronous call, a synchronous call returning an
 * ApiResponse wrapper, and the Task-returning versions of both. Every optional parameter is
 * nullable and defaults to null, so a caller passes only what it needs, naming arguments to skip
 * earlier ones in the long lists. The interface itself sets no shared state and no required call
 * order.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must provide all 32 methods declared here, 16 synchronous and 16 asynchronous,
    /// plus whatever IApiAccessor requires. A new operation needs all four of its forms so the set
    /// stays uniform.
    /// </summary>
    public interface IResidencyStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a plain string. ifMatch is the only optional argument and defaults to null.
        /// </summary>
        void DeleteResidencyStatusDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete but returns ApiResponse&lt;Object&gt;, so a
        /// caller gets a response wrapper even though the plain form returns nothing.
        /// </summary>
        ApiResponse<Object> DeleteResidencyStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes offset and limit for paging, plus a minChangeVersion and maxChangeVersion pair
        /// typed as long. totalCount and useSnapshot are nullable bools and stay null when the
        /// caller leaves them out.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete> DeletesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two paging styles at once, offset/limit and pageToken/pageSize; the interface
        /// does not say which applies if both are given. The remaining parameters filter on
        /// descriptor fields, with the two effective dates typed as DateTime?.
        /// </summary>
        List<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the same list wrapped in ApiResponse. Its parameter order matches the plain form
        /// exactly, so a positional call can switch between the two without change.
        /// </summary>
        ApiResponse<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one descriptor by string id. ifNoneMatch is an optional string, and useSnapshot
        /// is the same optional flag the list queries take.
        /// </summary>
        RalvoBexResidencyStatusDescriptor GetResidencyStatusDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes a number plus the same change-version range and field filters as the list query,
        /// but no offset, limit, page token, page size or totalCount, and returns InlineResponse200
        /// instead of a descriptor list. The filter is named _namespace because namespace is a
        /// reserved C# keyword.
        /// </summary>
        InlineResponse200 GetResidencyStatusDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetResidencyStatusDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses exactly the same six parameters, in the same order, as the deletes query; only the
        /// element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange> KeyChangesResidencyStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes only the descriptor body, with no id or ifMatch argument, unlike the
        /// replace call below.
        /// </summary>
        void PostResidencyStatusDescriptor (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        ApiResponse<Object> PostResidencyStatusDescriptorWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Replacing needs both the id and the full descriptor, with ifMatch optional and last. The
        /// interface does not tie the id argument to anything inside the body.
        /// </summary>
        void PutResidencyStatusDescriptor (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResidencyStatusDescriptorWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Each method from here on is the Task-returning twin of a synchronous one above, with
        /// Async added to the name and the same parameters and defaults. An operation that returns
        /// void becomes a plain Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteResidencyStatusDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Async and WithHttpInfo combine in that order in the name, giving
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; for operations whose plain form returns nothing.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResidencyStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>> DeletesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorDelete>>> DeletesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen parameters as its synchronous form: four paging values, the
        /// change-version pair, totalCount, seven field filters and useSnapshot.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResidencyStatusDescriptor>>> GetResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexResidencyStatusDescriptor> GetResidencyStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResidencyStatusDescriptor>> GetResidencyStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes eleven parameters: number, the change-version pair, the seven field filters and
        /// useSnapshot. Unlike the list query, it has no totalCount.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetResidencyStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetResidencyStatusDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>> KeyChangesResidencyStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexResidencyStatusDescriptorKeyChange>>> KeyChangesResidencyStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The async create still takes only the body, so the awaited Task carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostResidencyStatusDescriptorAsync (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResidencyStatusDescriptorAsyncWithHttpInfo (RalvoBexResidencyStatusDescriptor residencyStatusDescriptor);
        /// <summary>
        /// Keeps the synchronous argument order of id, body, then ifMatch, so existing positional
        /// calls carry over when switching to await.
        /// </summary>
        System.Threading.Tasks.Task PutResidencyStatusDescriptorAsync (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResidencyStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexResidencyStatusDescriptor residencyStatusDescriptor, string ifMatch = null);
    }
}
