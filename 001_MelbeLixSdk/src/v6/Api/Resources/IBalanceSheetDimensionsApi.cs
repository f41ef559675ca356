/*
 * Declares operations on balance sheet dimension resources, in the same seven-operation, four-form
 * layout as the two assessment interfaces. The operations are delete by id, deletion listing,
 * filtered list, read by id, key-change listing, post and put. Each appears as a plain or
 * WithHttpInfo call, in synchronous and Task-returning forms. The WithHttpInfo forms wrap the
 * plain return type in ApiResponse, with Object standing in for void. The filtered list is the
 * shortest of the three queries; its resource filters are code, fiscalYear, codeName and id.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IBalanceSheetDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id has no default, and ifMatch defaults to null. Nothing is returned, so a caller that
        /// needs the response must use the WithHttpInfo form below.
        /// </summary>
        void DeleteBalanceSheetDimensionById (string id, string ifMatch = null);
        /// <summary>
        /// Same two arguments as the void delete, but returns ApiResponse with Object as its type
        /// argument.
        /// </summary>
        ApiResponse<Object> DeleteBalanceSheetDimensionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable and default to null. minChangeVersion and
        /// maxChangeVersion are long?, while offset and limit are int?. The elements are
        /// TrackedChangesRalvoBexBalanceSheetDimensionDelete records, not the dimension model.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionDelete> DeletesBalanceSheetDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has ten optional parameters: the shared five, then code, fiscalYear, codeName, id and
        /// snapshotIdentifier. fiscalYear is int?, and the other resource filters are strings.
        /// </summary>
        System.Collections.Generic.List<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same ten parameters in the same order as GetBalanceSheetDimensions, with the
        /// list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model. id is required, while ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        RalvoBexBalanceSheetDimension GetBalanceSheetDimensionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as DeletesBalanceSheetDimensions but returns key-change
        /// records instead.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange> KeyChangesBalanceSheetDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument; there is no id or ifMatch.
        /// </summary>
        void PostBalanceSheetDimension (RalvoBexBalanceSheetDimension balanceSheetDimension);
        ApiResponse<Object> PostBalanceSheetDimensionWithHttpInfo (RalvoBexBalanceSheetDimension balanceSheetDimension);
        /// <summary>
        /// id comes before the model and ifMatch comes last, so positional calls must keep that
        /// order.
        /// </summary>
        void PutBalanceSheetDimension (string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        ApiResponse<Object> PutBalanceSheetDimensionWithHttpInfo (string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members mirror the synchronous ones with identical parameters and
        /// defaults. Void forms become Task, and the others become a Task of the same type, with no
        /// CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteBalanceSheetDimensionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBalanceSheetDimensionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>> DeletesBalanceSheetDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionDelete>>> DeletesBalanceSheetDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task form of the ten-parameter list query, with parameters in the same order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexBalanceSheetDimension>>> GetBalanceSheetDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexBalanceSheetDimension> GetBalanceSheetDimensionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBalanceSheetDimension>> GetBalanceSheetDimensionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>> KeyChangesBalanceSheetDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexBalanceSheetDimensionKeyChange>>> KeyChangesBalanceSheetDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, matching PostBalanceSheetDimension.
        /// </summary>
        System.Threading.Tasks.Task PostBalanceSheetDimensionAsync (RalvoBexBalanceSheetDimension balanceSheetDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBalanceSheetDimensionAsyncWithHttpInfo (RalvoBexBalanceSheetDimension balanceSheetDimension);
        /// <summary>
        /// Keeps the synchronous order of id, model and the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutBalanceSheetDimensionAsync (string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBalanceSheetDimensionAsyncWithHttpInfo (string id, RalvoBexBalanceSheetDimension balanceSheetDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
