/*
 * Declares the client contract for one resource collection, with seven operations: delete one
 * record by id, list deleted records, list records with filters, read one record by id, list key
 * changes, create, and replace by id. Each operation has four methods. One returns only the
 * payload, or nothing. Its WithHttpInfo twin returns the same payload inside an ApiResponse
 * wrapper. Each of those two has an Async counterpart returning a Task. Implementers must supply
 * all 28 methods here plus whatever IApiAccessor requires. The declarations impose no call order,
 * since every method receives all its inputs as arguments.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// The seven operations are declared twice, once in the synchronous region and once in the
    /// asynchronous region, with identical parameter lists in each.
    /// </summary>
    public interface IEducationServiceCentersApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only the id is required; ifMatch defaults to null, so a caller can omit it. The void
        /// return gives the caller no response data.
        /// </summary>
        void DeleteEducationServiceCenterById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form, but the result is an ApiResponse typed as Object. This is
        /// the form to use when the caller needs the response wrapper rather than nothing.
        /// </summary>
        ApiResponse<Object> DeleteEducationServiceCenterByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every argument is nullable with a null default, so an unset value stays distinguishable
        /// from a real one: offset null and offset 0 are different inputs. The change-version
        /// bounds are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexEducationServiceCenterDelete> DeletesEducationServiceCenters(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterDelete>> DeletesEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Two int? filters sit between totalCount and snapshotIdentifier. A positional call that
        /// wants only snapshotIdentifier must therefore fill seven earlier slots. Named arguments
        /// avoid this, for example GetEducationServiceCenters(stateEducationAgencyId: 12, limit:
        /// 25).
        /// </summary>
        List<RalvoBexEducationServiceCenter> GetEducationServiceCenters(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads take ifNoneMatch where writes and deletes take ifMatch; both are optional strings.
        /// </summary>
        RalvoBexEducationServiceCenter GetEducationServiceCentersById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Parameter list is identical to the deleted-records listing above, differing only in the
        /// element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexEducationServiceCenterKeyChange> KeyChangesEducationServiceCenters(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>> KeyChangesEducationServiceCentersWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model and no id, unlike the replace operation below.
        /// </summary>
        void PostEducationServiceCenter(RalvoBexEducationServiceCenter educationServiceCenter);
        ApiResponse<Object> PostEducationServiceCenterWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);

        /// <summary>
        /// Replace takes the id as a separate argument ahead of the body, so the target record is
        /// named by the first argument.
        /// </summary>
        void PutEducationServiceCenter(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        ApiResponse<Object> PutEducationServiceCenterWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Async methods mirror their synchronous twins argument for argument; void operations
        /// become a bare Task and payload operations become Task of the same type.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationServiceCenterByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is Async then WithHttpInfo, so overloads and callers must follow that
        /// exact spelling.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationServiceCenterByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationServiceCenterDelete>> DeletesEducationServiceCentersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterDelete>>> DeletesEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationServiceCenter>> GetEducationServiceCentersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationServiceCenter>>> GetEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationServiceCenterId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexEducationServiceCenter> GetEducationServiceCentersByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationServiceCenter>> GetEducationServiceCentersByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>> KeyChangesEducationServiceCentersAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationServiceCenterKeyChange>>> KeyChangesEducationServiceCentersAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostEducationServiceCenterAsync(RalvoBexEducationServiceCenter educationServiceCenter);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationServiceCenterAsyncWithHttpInfo(RalvoBexEducationServiceCenter educationServiceCenter);

        System.Threading.Tasks.Task PutEducationServiceCenterAsync(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationServiceCenterAsyncWithHttpInfo(string id, RalvoBexEducationServiceCenter educationServiceCenter, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
