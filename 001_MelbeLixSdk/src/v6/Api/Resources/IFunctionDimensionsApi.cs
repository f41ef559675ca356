/*
 * Declares the client contract for the function dimension collection, with the same seven
 * operations as the sibling resource interfaces. Each operation is offered as a payload-only call,
 * a WithHttpInfo call returning ApiResponse, and Async Task-returning versions of both. The
 * filtered list adds code, fiscalYear, codeName and id filters to the shared paging and
 * change-version arguments. No call order is required by these declarations.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must provide all 28 declared methods as well as the IApiAccessor members.
    /// </summary>
    public interface IFunctionDimensionsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Requires the id; an omitted ifMatch is passed as null by default.
        /// </summary>
        void DeleteFunctionDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFunctionDimensionByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The five leading list arguments are paging, a change-version range and totalCount;
        /// snapshotIdentifier comes last.
        /// </summary>
        List<TrackedChangesRalvoBexFunctionDimensionDelete> DeletesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Three of the filters are strings (code, codeName, id) and one, fiscalYear, is int?. All
        /// default to null, so a call such as GetFunctionDimensions(fiscalYear: 2022) supplies one
        /// filter and leaves the rest unset.
        /// </summary>
        List<RalvoBexFunctionDimension> GetFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFunctionDimension>> GetFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Read by id returns a single model, not a list, with optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexFunctionDimension GetFunctionDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFunctionDimension> GetFunctionDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change listing shares its argument list with the deleted-records listing and differs
        /// only in element type.
        /// </summary>
        List<TrackedChangesRalvoBexFunctionDimensionKeyChange> KeyChangesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes the model alone; the record is not named by a separate id here.
        /// </summary>
        void PostFunctionDimension(RalvoBexFunctionDimension functionDimension);
        ApiResponse<Object> PostFunctionDimensionWithHttpInfo(RalvoBexFunctionDimension functionDimension);

        /// <summary>
        /// Replace passes the id before the body and an optional ifMatch after it.
        /// </summary>
        void PutFunctionDimension(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        ApiResponse<Object> PutFunctionDimensionWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Async delete keeps the synchronous argument list and returns a Task with no payload.
        /// </summary>
        System.Threading.Tasks.Task DeleteFunctionDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteFunctionDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>>> DeletesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async filtered list repeats the ten arguments of the synchronous one in the same
        /// order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexFunctionDimension>> GetFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexFunctionDimension>>> GetFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async read by id returns Task of the single model, with the same optional arguments as
        /// the synchronous read.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexFunctionDimension> GetFunctionDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFunctionDimension>> GetFunctionDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>>> KeyChangesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Async create returns a bare Task; the WithHttpInfo form after it yields ApiResponse of
        /// Object.
        /// </summary>
        System.Threading.Tasks.Task PostFunctionDimensionAsync(RalvoBexFunctionDimension functionDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostFunctionDimensionAsyncWithHttpInfo(RalvoBexFunctionDimension functionDimension);

        /// <summary>
        /// Async replace matches the synchronous replace argument for argument, id first.
        /// </summary>
        System.Threading.Tasks.Task PutFunctionDimensionAsync(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutFunctionDimensionAsyncWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
