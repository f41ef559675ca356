/*
 * Declares the function-dimension operations an implementation must offer: listing with filters,
 * fetching one by id, creating, replacing, deleting by id, and reading delete and key-change
 * records. Each of these seven operations appears in four forms: a blocking call, a blocking call
 * returning ApiResponse, a Task-returning call, and a Task returning ApiResponse. That gives 28
 * members in matched groups whose parameter lists must change together. All optional parameters
 * default to null.
 */
using RalvoBex.MN.Sdk.Apis.Resources;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementing class must provide that interface's members as
    /// well as the 28 declared here.
    /// </summary>
    public interface IFunctionDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. The void return gives the caller no response data, so status or
        /// headers are reachable only through the WithHttpInfo form below, whose ApiResponse
        /// carries object because there is no typed payload.
        /// </summary>
        void DeleteFunctionDimensionById(string id, string ifMatch = null);
        ApiResponse<object> DeleteFunctionDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset, limit, minChangeVersion, maxChangeVersion and totalCount lead every list-style
        /// call in this order. Because all are optional and three share nullable numeric types,
        /// inserting a parameter ahead of them would silently rebind positional arguments. For
        /// example, a caller writing (0, 25) gets offset 0 and limit 25 only while this order
        /// holds.
        /// </summary>
        List<TrackedChangesRalvoBexFunctionDimensionDelete> DeletesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the filters code, fiscalYear, codeName and id before snapshotIdentifier. fiscalYear
        /// is int? while the rest are strings, so a year supplied as text will not compile.
        /// </summary>
        List<RalvoBexFunctionDimension> GetFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFunctionDimension>> GetFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, not the ifMatch of the delete and put calls. snapshotIdentifier
        /// appears on this and the three list calls but on none of the write calls.
        /// </summary>
        RalvoBexFunctionDimension GetFunctionDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFunctionDimension> GetFunctionDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFunctionDimensionKeyChange> KeyChangesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model alone, while Put below takes the id as a separate first argument
        /// plus an optional ifMatch. Both return void, leaving response details to their
        /// WithHttpInfo partners.
        /// </summary>
        void PostFunctionDimension(RalvoBexFunctionDimension functionDimension);
        ApiResponse<object> PostFunctionDimensionWithHttpInfo(RalvoBexFunctionDimension functionDimension);
        void PutFunctionDimension(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        ApiResponse<object> PutFunctionDimensionWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);

        /// <summary>
        /// The Task-returning members repeat the blocking ones above with identical parameters and
        /// defaults. In the paired names the Async suffix comes before WithHttpInfo.
        /// </summary>
        Task DeleteFunctionDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteFunctionDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>>> DeletesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFunctionDimension>> GetFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFunctionDimension>>> GetFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFunctionDimension> GetFunctionDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFunctionDimension>> GetFunctionDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>>> KeyChangesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFunctionDimensionAsync(RalvoBexFunctionDimension functionDimension);
        Task<ApiResponse<object>> PostFunctionDimensionAsyncWithHttpInfo(RalvoBexFunctionDimension functionDimension);
        Task PutFunctionDimensionAsync(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        Task<ApiResponse<object>> PutFunctionDimensionAsyncWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
    }
}
