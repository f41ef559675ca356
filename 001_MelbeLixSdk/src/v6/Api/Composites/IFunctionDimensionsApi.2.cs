/*
 * Declares the client contract for function dimension records in 28 members: seven operations,
 * each available blocking and Task-returning, and each of those plain or, through WithHttpInfo,
 * wrapped in ApiResponse. Groups of four share one parameter list. The filtered list adds four
 * filters (code, fiscalYear, codeName and id) between the shared paging and change-version
 * parameters and the trailing snapshotIdentifier.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers provide all 28 members plus those of IApiAccessor. No member here has a body,
    /// so a test double must implement every async and WithHttpInfo form as well.
    /// </summary>
    public interface IFunctionDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is mandatory and ifMatch optional. The void form yields no result, so anything
        /// carried in the response is reachable only through the ApiResponse&lt;Object&gt; of the
        /// WithHttpInfo form.
        /// </summary>
        void DeleteFunctionDimensionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteFunctionDimensionByIdWithHttpInfo (string id, string ifMatch = null);
        List<TrackedChangesRalvoBexFunctionDimensionDelete> DeletesFunctionDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// code and codeName are both strings, separated by the int? fiscalYear, and id is a
        /// further string, so a positional mix-up between them still compiles. Named arguments keep
        /// intent clear: GetFunctionDimensions(0, 50, code: "X") sets offset 0, limit 50 and code X
        /// and leaves the other seven null.
        /// </summary>
        List<RalvoBexFunctionDimension> GetFunctionDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFunctionDimension>> GetFunctionDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record fetch keyed by a required string id, with optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexFunctionDimension GetFunctionDimensionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFunctionDimension> GetFunctionDimensionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the six-parameter list of the delete feed and returns TrackedChanges key-change
        /// entries instead of dimension records.
        /// </summary>
        List<TrackedChangesRalvoBexFunctionDimensionKeyChange> KeyChangesFunctionDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the record. Put below adds a required id before the record and an
        /// optional ifMatch after it.
        /// </summary>
        void PostFunctionDimension (RalvoBexFunctionDimension functionDimension);
        ApiResponse<Object> PostFunctionDimensionWithHttpInfo (RalvoBexFunctionDimension functionDimension);
        void PutFunctionDimension (string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        ApiResponse<Object> PutFunctionDimensionWithHttpInfo (string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member takes the same parameters as its synchronous counterpart. Void
        /// operations return a plain Task, and the others return Task&lt;T&gt; of the same result
        /// type.
        /// </summary>
        Task DeleteFunctionDimensionByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFunctionDimensionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>>> DeletesFunctionDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same ten-parameter order as the synchronous list call, so the caution about
        /// positional binding among the string filters applies here too.
        /// </summary>
        Task<List<RalvoBexFunctionDimension>> GetFunctionDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFunctionDimension>>> GetFunctionDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFunctionDimension> GetFunctionDimensionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFunctionDimension>> GetFunctionDimensionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>>> KeyChangesFunctionDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFunctionDimensionAsync (RalvoBexFunctionDimension functionDimension);
        Task<ApiResponse<Object>> PostFunctionDimensionAsyncWithHttpInfo (RalvoBexFunctionDimension functionDimension);
        Task PutFunctionDimensionAsync (string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        Task<ApiResponse<Object>> PutFunctionDimensionAsyncWithHttpInfo (string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
