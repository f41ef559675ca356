/*
 * Declares the client contract for source dimension resources as eight operations, each offered
 * four ways: synchronous, synchronous "WithHttpInfo", asynchronous and asynchronous
 * "WithHttpInfo". The plain forms return only the payload (or nothing), and their "WithHttpInfo"
 * twins return the same payload wrapped in ApiResponse. The async half repeats the sync half's
 * parameter lists exactly, so a change to one signature must be copied to all four forms. Every
 * argument except the id and the body object is nullable and defaults to null, so callers usually
 * pass only the ones they need, by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Any member added here must be added to every implementing class, since C# interface members
    /// here have no default bodies.
    /// </summary>
    public interface ISourceDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Needs an id; ifMatch is optional. The void return pairs with ApiResponse&lt;Object&gt;
        /// on the next line, which is the form to use when the caller needs the wrapper rather than
        /// just completion.
        /// </summary>
        void DeleteSourceDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSourceDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Six optional arguments: offset/limit paging, a minChangeVersion..maxChangeVersion
        /// window, totalCount and useSnapshot. KeyChangesSourceDimensions below takes this same
        /// list in the same order, with a different element type.
        /// </summary>
        List<TrackedChangesRalvoBexSourceDimensionDelete> DeletesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Twelve optional arguments in a fixed order: offset/limit and pageToken/pageSize are both
        /// present, then the change-version window and totalCount, then the filters code,
        /// fiscalYear, codeName and id, then useSnapshot. Inserting or reordering one shifts every
        /// positional call, so append new parameters or have callers use named arguments.
        /// </summary>
        List<RalvoBexSourceDimension> GetSourceDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSourceDimension>> GetSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas delete and put take ifMatch; useSnapshot matches the list
        /// calls.
        /// </summary>
        RalvoBexSourceDimension GetSourceDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSourceDimension> GetSourceDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Swaps offset/limit, pageToken/pageSize and totalCount for a single number, but keeps the
        /// list call's change-version window and filters in the same order. It returns
        /// InlineResponse200, the same type IStaffAbsenceEventsApi uses for its partitions call.
        /// </summary>
        InlineResponse200 GetSourceDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSourceDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        List<TrackedChangesRalvoBexSourceDimensionKeyChange> KeyChangesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the body object, with no id or ifMatch, unlike PutSourceDimension.
        /// </summary>
        void PostSourceDimension(RalvoBexSourceDimension sourceDimension);
        ApiResponse<Object> PostSourceDimensionWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        /// <summary>
        /// Takes the id separately from the body object, plus an optional ifMatch in last position.
        /// </summary>
        void PutSourceDimension(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        ApiResponse<Object> PutSourceDimensionWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        /// <summary>
        /// Async forms start here: each name appends Async, and "WithHttpInfo" comes after Async.
        /// Void sync methods become Task, and valued ones become Task&lt;T&gt; with T unchanged.
        /// </summary>
        Task DeleteSourceDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSourceDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>>> DeletesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexSourceDimension>> GetSourceDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSourceDimension>>> GetSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        Task<RalvoBexSourceDimension> GetSourceDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSourceDimension>> GetSourceDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetSourceDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSourceDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>>> KeyChangesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostSourceDimensionAsync(RalvoBexSourceDimension sourceDimension);
        Task<ApiResponse<Object>> PostSourceDimensionAsyncWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        Task PutSourceDimensionAsync(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        Task<ApiResponse<Object>> PutSourceDimensionAsyncWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
    }
}
