/*
 * Declares the client contract for student identification system descriptor records: reading one
 * or many, creating, replacing and deleting them, reading the delete and key-change feeds, and a
 * partition lookup. Each operation appears four times: a synchronous call returning the payload, a
 * synchronous WithHttpInfo call returning the same payload wrapped in ApiResponse, and
 * Task-returning asynchronous versions of both. Every optional argument defaults to null, so
 * callers pass only the filters they need, by name. The interface itself imposes no order between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so any implementer must also provide that interface's members besides
    /// the operations listed here, and code holding this type can use both.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Removes one record chosen by id, with an optional ifMatch that defaults to null. Because
        /// it returns void, it gives the caller no status or response details; the WithHttpInfo
        /// form below returns those.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete but returns ApiResponse&lt;object&gt;; the type
        /// argument is object because the plain delete has no typed result to wrap.
        /// </summary>
        ApiResponse<object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Reads the feed of deleted records as
        /// TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete items. It takes only
        /// paging (offset, limit), a change-version window (minChangeVersion, maxChangeVersion),
        /// totalCount and useSnapshot, with no field filters, and shares exactly that parameter
        /// list with the key-change feed.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete> DeletesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a list of descriptors filtered by any mix of codeValue, description, effective
        /// dates, id, namespace and shortDescription. Two paging styles sit side by side,
        /// offset/limit and pageToken/pageSize, and the signature alone does not say which applies
        /// if both are given. The parameter is named _namespace because namespace is a reserved
        /// word in C#.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single descriptor by id, with optional ifNoneMatch and useSnapshot; unlike the
        /// list call, it has no filter or paging parameters.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns InlineResponse200 rather than a list. It accepts number plus the same field
        /// filters, change-version window and useSnapshot as the list call, but none of offset,
        /// limit, pageToken, pageSize or totalCount.
        /// </summary>
        InlineResponse200 GetStudentIdentificationSystemDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetStudentIdentificationSystemDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads the key-change feed as
        /// TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange items. Its
        /// parameters match the deletes feed one for one, so the same paging values and version
        /// window can be reused across both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange> KeyChangesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creates a descriptor from the body object alone, with no id argument and no ifMatch,
        /// unlike Put below.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        ApiResponse<object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Replaces the descriptor named by id with the given body. Both of these are required, and
        /// ifMatch is the only optional argument, defaulting to null.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous counterparts start here. Each has the same parameters and defaults as its
        /// synchronous twin above and returns Task or Task&lt;T&gt; of the same result type.
        /// </summary>
        Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async and HttpInfo combine in the suffix order AsyncWithHttpInfo, which gives
        /// Task&lt;ApiResponse&lt;object&gt;&gt; for this delete.
        /// </summary>
        Task<ApiResponse<object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional parameters, in the same order, as the synchronous list
        /// call, so positional arguments carry over unchanged.
        /// </summary>
        Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Async partition lookup; awaiting it yields the same InlineResponse200 type as the
        /// synchronous call.
        /// </summary>
        Task<InlineResponse200> GetStudentIdentificationSystemDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetStudentIdentificationSystemDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>>> KeyChangesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        Task<ApiResponse<object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Async replace. Awaiting the plain Task yields no value, so callers who need the response
        /// details use the WithHttpInfo variant on the next member.
        /// </summary>
        Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion
    }
}
