/*
 * Declares the client contract for RalvoBexSourceSystemDescriptor records: list, fetch by id,
 * partition query, create, replace, delete, and two tracked-change feeds for deletions and key
 * changes. Each operation comes in two forms. The plain form returns only the payload. The
 * WithHttpInfo form returns that payload wrapped in ApiResponse<T>, and void operations pair with
 * ApiResponse<object>. The asynchronous region repeats the whole set with Task-based returns, and
 * the interface holds no state and imposes no call order.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// An implementation must supply all 32 members below as well as anything IApiAccessor
    /// requires. A new operation needs its plain and WithHttpInfo forms in both the synchronous and
    /// asynchronous groups to keep that symmetry.
    /// </summary>
    public interface ISourceSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required; ifMatch defaults to null and may be omitted. With no return value, a
        /// caller wanting the response wrapper uses the WithHttpInfo form.
        /// </summary>
        void DeleteSourceSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSourceSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletion feed takes offset/limit paging, a long? change-version window, totalCount
        /// and useSnapshot, but no field filters. Null, not 0 or false, marks an argument the
        /// caller left out.
        /// </summary>
        List<TrackedChangesRalvoBexSourceSystemDescriptorDelete> DeletesSourceSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers offset/limit and pageToken/pageSize paging side by side, plus filters named after
        /// descriptor fields. The parameter is named _namespace because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and replace operations take ifMatch, and shares the
        /// optional useSnapshot flag with the queries.
        /// </summary>
        RalvoBexSourceSystemDescriptor GetSourceSystemDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the list query's filters but replaces paging with a single int? number, and
        /// returns InlineResponse200 instead of a list.
        /// </summary>
        InlineResponse200 GetSourceSystemDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSourceSystemDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameter list as the deletion feed; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange> KeyChangesSourceSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes just the body, with no id or ifMatch, unlike PutSourceSystemDescriptor.
        /// </summary>
        void PostSourceSystemDescriptor(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        ApiResponse<object> PostSourceSystemDescriptorWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        void PutSourceSystemDescriptor(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutSourceSystemDescriptorWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// In the asynchronous names, Async comes before WithHttpInfo, for example
        /// DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo.
        /// </summary>
        Task DeleteSourceSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSourceSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>> DeletesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorDelete>>> DeletesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// All fifteen optional parameters appear in the same order as the synchronous list query,
        /// so existing argument lists carry over unchanged.
        /// </summary>
        Task<List<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSourceSystemDescriptor>>> GetSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexSourceSystemDescriptor> GetSourceSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSourceSystemDescriptor>> GetSourceSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// All eleven parameters default to null, so a call with no arguments compiles.
        /// </summary>
        Task<InlineResponse200> GetSourceSystemDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSourceSystemDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>> KeyChangesSourceSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceSystemDescriptorKeyChange>>> KeyChangesSourceSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostSourceSystemDescriptorAsync(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        Task<ApiResponse<object>> PostSourceSystemDescriptorAsyncWithHttpInfo(RalvoBexSourceSystemDescriptor sourceSystemDescriptor);
        Task PutSourceSystemDescriptorAsync(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSourceSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexSourceSystemDescriptor sourceSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
