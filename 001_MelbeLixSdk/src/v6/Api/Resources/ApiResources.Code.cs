/*
 * Declares the contract for source dimension records as seven operations, each offered in four
 * shapes: synchronous or Task-returning, and either yielding only the payload or, through the
 * WithHttpInfo form, an ApiResponse wrapping that same payload type (object where the plain form
 * is void). The 14 synchronous members come first, and the 14 asynchronous ones repeat them in the
 * same order with identical parameter lists. Every optional argument is a nullable type that
 * defaults to null, so callers can name only the filters they use. The interface also extends
 * IApiAccessor, so an implementation has to satisfy both contracts.
 */
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISourceDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, since ifMatch defaults to null. The void form gives back no result,
        /// while the next member returns it as ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteSourceDimensionById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSourceDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes and KeyChanges share this six-argument list: two int? paging values, two long?
        /// change-version bounds, a bool? count flag and a snapshot string. They differ only in the
        /// element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexSourceDimensionDelete> DeletesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All ten arguments are optional, and four of them are strings (code, codeName, id,
        /// snapshotIdentifier). Because these share a type, reordering them still compiles but
        /// silently sends a positional caller's values into the wrong filter. For example,
        /// GetSourceDimensions(offset: 100, limit: 25) leaves the other eight arguments at null.
        /// </summary>
        List<RalvoBexSourceDimension> GetSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSourceDimension>> GetSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by Delete and Put, and returns a single
        /// record rather than a list.
        /// </summary>
        RalvoBexSourceDimension GetSourceDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSourceDimension> GetSourceDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSourceDimensionKeyChange> KeyChangesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the record alone, with no id. Put below takes an id separately from the same
        /// RalvoBexSourceDimension type that the Get calls return.
        /// </summary>
        void PostSourceDimension(RalvoBexSourceDimension sourceDimension);
        ApiResponse<object> PostSourceDimensionWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        void PutSourceDimension(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        ApiResponse<object> PutSourceDimensionWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        /// <summary>
        /// The asynchronous half starts here. Each member returns Task or Task&lt;T&gt; over the
        /// same T as its synchronous counterpart above. Nothing in the compiler ties the two halves
        /// together, so their parameter lists match only because each one is written out in full.
        /// </summary>
        Task DeleteSourceDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSourceDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>>> DeletesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSourceDimension>> GetSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSourceDimension>>> GetSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexSourceDimension> GetSourceDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSourceDimension>> GetSourceDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>>> KeyChangesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSourceDimensionAsync(RalvoBexSourceDimension sourceDimension);
        Task<ApiResponse<object>> PostSourceDimensionAsyncWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        Task PutSourceDimensionAsync(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        Task<ApiResponse<object>> PutSourceDimensionAsyncWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
    }
}
