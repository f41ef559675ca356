/*
 * Declares the operations for balance sheet dimension resources in the same four-way shape:
 * blocking and Task-returning calls, each with a plain form and a WithHttpInfo form that wraps the
 * payload in ApiResponse. The change-tracking queries return TrackedChanges delete and key-change
 * records over a long version range. The collection query carries the widest set of filters among
 * these interfaces, and it is the only one whose id filter is a string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementing class must also implement IApiAccessor and must provide all 28 members
    /// declared here, seven operations in four forms each.
    /// </summary>
    public interface IBalanceSheetDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Removes by string id, with an optional ifMatch; the result is void, so the response is
        /// available only from the WithHttpInfo form.
        /// </summary>
        void DeleteBalanceSheetDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteBalanceSheetDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Has the same parameter list as KeyChangesBalanceSheetDimensions; only the element type
        /// of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexBalanceSheetDimensionDelete> DeletesBalanceSheetDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds four filters after the shared ones: code and codeName as strings, fiscalYear as
        /// int?, and id as a string of the same type as the by-id key. Any subset can be given by
        /// name, for example GetBalanceSheetDimensions(limit: 25, code: "A") leaves the other eight
        /// optional parameters at null.
        /// </summary>
        List<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model rather than a list; ifNoneMatch and snapshotIdentifier are both
        /// optional strings.
        /// </summary>
        RalvoBexBalanceSheetDimension GetBalanceSheetDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange> KeyChangesBalanceSheetDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Put, below, takes the string id first, then the model, then an
        /// optional ifMatch.
        /// </summary>
        void PostBalanceSheetDimension(RalvoBexBalanceSheetDimension balanceSheetDimension);
        ApiResponse<Object> PostBalanceSheetDimensionWithHttpInfo(RalvoBexBalanceSheetDimension balanceSheetDimension);
        void PutBalanceSheetDimension(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        ApiResponse<Object> PutBalanceSheetDimensionWithHttpInfo(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        /// <summary>
        /// This starts the async section, where each Task member shares its parameter list and
        /// defaults with a blocking member above.
        /// </summary>
        Task DeleteBalanceSheetDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteBalanceSheetDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>>> DeletesBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the ten optional parameters in the same order as the blocking
        /// GetBalanceSheetDimensions, so positional calls move between the two forms unchanged.
        /// </summary>
        Task<List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexBalanceSheetDimension>>> GetBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>>> KeyChangesBalanceSheetDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostBalanceSheetDimensionAsync(RalvoBexBalanceSheetDimension balanceSheetDimension);
        Task<ApiResponse<Object>> PostBalanceSheetDimensionAsyncWithHttpInfo(RalvoBexBalanceSheetDimension balanceSheetDimension);
        Task PutBalanceSheetDimensionAsync(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        Task<ApiResponse<Object>> PutBalanceSheetDimensionAsyncWithHttpInfo(string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
    }
}
