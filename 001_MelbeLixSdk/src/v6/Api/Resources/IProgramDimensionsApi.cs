/*
 * Declares the client contract for program dimension records, using the same seven operations as
 * the other resource contracts: delete by id, list deletions, list with filters, fetch by id, list
 * key changes, create, and replace. Every operation has a synchronous form, a WithHttpInfo form
 * returning ApiResponse around the same payload type, and async Task versions of both. Optional
 * arguments are nullable with null defaults, while id and the request body are required wherever
 * they appear.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// All 28 members below, plus those inherited from IApiAccessor, must be implemented by any
    /// class declaring this interface.
    /// </summary>
    public interface IProgramDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Requires id. ifMatch may be left null, and nothing is returned; the WithHttpInfo twin
        /// returns ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteProgramDimensionById(string id, string ifMatch = null);
        ApiResponse<object> DeleteProgramDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexProgramDimensionDelete> DeletesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ten optional arguments: the five shared paging and versioning ones, four filters,
        /// and snapshotIdentifier. fiscalYear is an int?, and code, codeName and id are strings.
        /// For example, a call filtering by fiscalYear alone leaves the other nine arguments null.
        /// </summary>
        List<RalvoBexProgramDimension> GetProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramDimension>> GetProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch appears only on single-record fetches, while ifMatch appears only on delete
        /// and put.
        /// </summary>
        RalvoBexProgramDimension GetProgramDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramDimension> GetProgramDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six parameters and defaults with DeletesProgramDimensions and returns
        /// key-change entries instead of deletion entries.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDimensionKeyChange> KeyChangesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the body alone, with no id and no ifMatch.
        /// </summary>
        void PostProgramDimension(RalvoBexProgramDimension programDimension);
        ApiResponse<object> PostProgramDimensionWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// id and the body are both required; ifMatch is optional and defaults to null.
        /// </summary>
        void PutProgramDimension(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        ApiResponse<object> PutProgramDimensionWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        /// <summary>
        /// The async members begin here. Each mirrors a synchronous one above, returning Task for
        /// void results and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteProgramDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteProgramDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>>> DeletesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgramDimension>> GetProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProgramDimension>>> GetProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexProgramDimension> GetProgramDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProgramDimension>> GetProgramDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>>> KeyChangesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgramDimensionAsync(RalvoBexProgramDimension programDimension);
        Task<ApiResponse<object>> PostProgramDimensionAsyncWithHttpInfo(RalvoBexProgramDimension programDimension);
        Task PutProgramDimensionAsync(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        Task<ApiResponse<object>> PutProgramDimensionAsyncWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
    }
}
