/*
 * Declares the fund-dimension operations: filtered listing, lookup by id, create, replace, delete
 * by id, and retrieval of delete and key-change records. The shape matches the other dimension
 * interface: seven operations, each offered as blocking, blocking with ApiResponse, Task, and Task
 * with ApiResponse, giving 28 members. Callers choose the ApiResponse forms when they need more
 * than the bare payload. Any signature change must be repeated across all four forms of that
 * operation.
 */
using RalvoBex.MN.Sdk.Apis.Resources;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Besides these members, an implementer must also satisfy IApiAccessor, which this interface
    /// extends.
    /// </summary>
    public interface IFundDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// The null defaults here apply whenever a call is compiled against this interface type. C#
        /// takes default values from the declaration the call binds to, so an implementing class
        /// declaring different defaults would not change calls made through IFundDimensionsApi.
        /// </summary>
        void DeleteFundDimensionById(string id, string ifMatch = null);
        ApiResponse<object> DeleteFundDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns delete-tracking records rather than fund dimensions. It shares the five paging
        /// and change-version parameters, in the same order, with the list and key-change calls,
        /// and adds only snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexFundDimensionDelete> DeletesFundDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters code, fiscalYear, codeName and id sit between the paging block and
        /// snapshotIdentifier. Callers that skip some filters should use named arguments, since
        /// several neighbouring parameters are strings and a misplaced one still compiles.
        /// </summary>
        List<RalvoBexFundDimension> GetFundDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFundDimension>> GetFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id fetch requires id and leaves ifNoneMatch and snapshotIdentifier optional. The
        /// ApiResponse variant returns a single RalvoBexFundDimension, not a list.
        /// </summary>
        RalvoBexFundDimension GetFundDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFundDimension> GetFundDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFundDimensionKeyChange> KeyChangesFundDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation needs no separate id argument, while replacement below requires one alongside
        /// the model. Neither has a typed result, so the WithHttpInfo forms return
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void PostFundDimension(RalvoBexFundDimension fundDimension);
        ApiResponse<object> PostFundDimensionWithHttpInfo(RalvoBexFundDimension fundDimension);
        void PutFundDimension(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        ApiResponse<object> PutFundDimensionWithHttpInfo(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);

        /// <summary>
        /// The asynchronous group mirrors the blocking group line for line. Adding or reordering a
        /// parameter on one side without the other leaves the two forms of that operation
        /// mismatched for callers.
        /// </summary>
        Task DeleteFundDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteFundDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFundDimensionDelete>>> DeletesFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFundDimension>> GetFundDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFundDimension>>> GetFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFundDimension> GetFundDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFundDimension>> GetFundDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFundDimensionKeyChange>>> KeyChangesFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFundDimensionAsync(RalvoBexFundDimension fundDimension);
        Task<ApiResponse<object>> PostFundDimensionAsyncWithHttpInfo(RalvoBexFundDimension fundDimension);
        Task PutFundDimensionAsync(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        Task<ApiResponse<object>> PutFundDimensionAsyncWithHttpInfo(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
    }
}
