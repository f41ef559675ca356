/*
 * Declares the same seven-operation contract for function dimension records, paired as blocking
 * and Task-returning members, each with a plain and an ApiResponse-wrapped variant. Its filtered
 * list query adds four resource filters to the shared paging and change-version arguments: code,
 * fiscalYear, codeName and a string id. An implementer must supply every member.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor. Like the sibling interfaces, a new member here must be added to all
    /// implementing classes.
    /// </summary>
    public interface IFunctionDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null at call sites that go through this interface, regardless of any
        /// default an implementing class declares.
        /// </summary>
        void DeleteFunctionDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFunctionDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares its exact parameter list with KeyChangesFunctionDimensions, so the two can be
        /// driven by the same offset, limit and change-version values.
        /// </summary>
        List<TrackedChangesRalvoBexFunctionDimensionDelete> DeletesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has ten optional parameters, all defaulting to null. Code, codeName and id are
        /// adjacent-ish strings and fiscalYear is int?, so a named call such as
        /// GetFunctionDimensions(fiscalYear: 2024, code: "x") avoids placing a string in the wrong
        /// slot.
        /// </summary>
        List<RalvoBexFunctionDimension> GetFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFunctionDimension>> GetFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields one model. It takes ifNoneMatch and snapshotIdentifier, whereas the write members
        /// take ifMatch and no snapshotIdentifier.
        /// </summary>
        RalvoBexFunctionDimension GetFunctionDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFunctionDimension> GetFunctionDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexFunctionDimensionKeyChange> KeyChangesFunctionDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostFunctionDimension(RalvoBexFunctionDimension functionDimension);
        ApiResponse<Object> PostFunctionDimensionWithHttpInfo(RalvoBexFunctionDimension functionDimension);
        /// <summary>
        /// The id is passed separately from the body, so the two are distinct arguments at the call
        /// site.
        /// </summary>
        void PutFunctionDimension(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        ApiResponse<Object> PutFunctionDimensionWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        /// <summary>
        /// Async mirrors begin here, keeping each parameter list and default identical to the
        /// synchronous member of the same name.
        /// </summary>
        Task DeleteFunctionDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFunctionDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionDelete>> DeletesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionDelete>>> DeletesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFunctionDimension>> GetFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFunctionDimension>>> GetFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexFunctionDimension> GetFunctionDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFunctionDimension>> GetFunctionDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>> KeyChangesFunctionDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFunctionDimensionKeyChange>>> KeyChangesFunctionDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFunctionDimensionAsync(RalvoBexFunctionDimension functionDimension);
        Task<ApiResponse<Object>> PostFunctionDimensionAsyncWithHttpInfo(RalvoBexFunctionDimension functionDimension);
        Task PutFunctionDimensionAsync(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
        Task<ApiResponse<Object>> PutFunctionDimensionAsyncWithHttpInfo(string id, RalvoBexFunctionDimension functionDimension, string ifMatch = null);
    }
}
