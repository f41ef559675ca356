/*
 * Declares the contract for the balance sheet dimension resource with the same eight operations
 * and four call shapes as the assessment interface: synchronous and Task-returning, each split
 * into a payload-only call and a WithHttpInfo call returning ApiResponse. Only the model types and
 * the filter set differ. Collection and partition reads filter on code, an int? fiscalYear,
 * codeName and id, while tracked-change reads keep the shared six-argument signature. Optional
 * arguments are nullable and default to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBalanceSheetDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes the item's string id and an optional ifMatch string. Its WithHttpInfo sibling
        /// returns ApiResponse&lt;object&gt; because there is no payload.
        /// </summary>
        void DeleteBalanceSheetDimensionById(string id, string ifMatch = null);

        ApiResponse<object> DeleteBalanceSheetDimensionByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Same six optional arguments as the assessment deletions call: offset, limit, the long
        /// change-version range, totalCount and useSnapshot.
        /// </summary>
        List<TrackedChangesRalvoBexBalanceSheetDimensionDelete> DeletesBalanceSheetDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts both offset/limit and pageToken/pageSize paging, then the change-version range,
        /// totalCount and four field filters. fiscalYear is the only int? filter, and code,
        /// codeName and id are strings. Passing arguments by name avoids mixing up the adjacent
        /// string filters.
        /// </summary>
        List<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Must keep the exact parameter order of GetBalanceSheetDimensions. Inserting a filter
        /// among the strings would compile yet shift positional callers' values.
        /// </summary>
        ApiResponse<List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Single-item read by string id, with ifNoneMatch and useSnapshot optional and null by
        /// default.
        /// </summary>
        RalvoBexBalanceSheetDimension GetBalanceSheetDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Replaces the paging arguments with one int? number and drops totalCount, keeping the
        /// change-version range and the same four filters. It returns the shared InlineResponse200
        /// type.
        /// </summary>
        InlineResponse200 GetBalanceSheetDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetBalanceSheetDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Same shape as DeletesBalanceSheetDimensions; only the returned list's element type
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange> KeyChangesBalanceSheetDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body, without a separate id.
        /// </summary>
        void PostBalanceSheetDimension(RalvoBexBalanceSheetDimension balanceSheetDimension);

        ApiResponse<object> PostBalanceSheetDimensionWithHttpInfo(RalvoBexBalanceSheetDimension balanceSheetDimension);

        /// <summary>
        /// The order is id, body, then an optional ifMatch, and only ifMatch may be omitted.
        /// </summary>
        void PutBalanceSheetDimension(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);

        ApiResponse<object> PutBalanceSheetDimensionWithHttpInfo(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Async forms mirror their synchronous namesakes' parameters and defaults exactly. They
        /// return a bare Task for void operations and a Task-wrapped result otherwise.
        /// </summary>
        Task DeleteBalanceSheetDimensionByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteBalanceSheetDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>>> DeletesBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Defaults here are bound at the caller's compile time through the interface type, so
        /// changing one affects callers that hold an IBalanceSheetDimensionsApi reference.
        /// </summary>
        Task<List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        Task<ApiResponse<List<RalvoBexBalanceSheetDimension>>> GetBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        Task<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Must carry the same filters as the synchronous partition call so the two stay
        /// interchangeable.
        /// </summary>
        Task<InlineResponse200> GetBalanceSheetDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetBalanceSheetDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>>> KeyChangesBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Completion can only be observed by awaiting the returned Task, since no payload is
        /// returned.
        /// </summary>
        Task PostBalanceSheetDimensionAsync(RalvoBexBalanceSheetDimension balanceSheetDimension);

        Task<ApiResponse<object>> PostBalanceSheetDimensionAsyncWithHttpInfo(RalvoBexBalanceSheetDimension balanceSheetDimension);

        Task PutBalanceSheetDimensionAsync(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);

        /// <summary>
        /// Closes the Put quartet with Task&lt;ApiResponse&lt;object&gt;&gt;, matching the async
        /// WithHttpInfo result of the other payload-less operations.
        /// </summary>
        Task<ApiResponse<object>> PutBalanceSheetDimensionAsyncWithHttpInfo(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
