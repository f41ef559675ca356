/*
 * Declares the client contract for one resource collection with eight operations: single delete, a
 * tracked-change delete query, a filtered list, a single fetch, a partition query, a key-change
 * query, create and replace. Each operation comes in four forms: a plain result, a result wrapped
 * in ApiResponse, and Task-returning versions of both. The async block repeats the sync block in
 * the same order with identical parameter lists, so a change to one signature has to be copied
 * into its three siblings. Only id and the body object are ever required; every other argument is
 * nullable and defaults to null.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.Models.Resources;
    
    /// <summary>
    /// Extends IApiAccessor, so an implementer must supply those members too, and adding any member
    /// here breaks every existing implementation and test double.
    /// </summary>
    public interface IProgramDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// The WithHttpInfo twin takes the same arguments but returns ApiResponse&lt;Object&gt;
        /// instead of void, which gives callers of the delete a value to inspect.
        /// </summary>
        void DeleteProgramDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only offset, limit, a change-version window and two flags, with no pageToken,
        /// pageSize or field filters, unlike the list query below.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDimensionDelete> DeletesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// All twelve arguments are optional, and positional callers bind them in declared order,
        /// so inserting a new parameter anywhere but the end silently moves values, such as a code
        /// string landing in codeName. The defaults declared here apply to every call made through
        /// this interface type, whatever an implementation declares.
        /// </summary>
        List<RalvoBexProgramDimension> GetProgramDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexProgramDimension>> GetProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The single fetch takes ifNoneMatch rather than the ifMatch used by delete and replace.
        /// </summary>
        RalvoBexProgramDimension GetProgramDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexProgramDimension> GetProgramDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the list query's change-version window and field filters but replaces offset,
        /// limit, pageToken, pageSize and totalCount with number; the sibling resource interface
        /// also returns InlineResponse200 for its partition query.
        /// </summary>
        InlineResponse200 GetProgramDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetProgramDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Matches the delete query argument for argument and differs only in the element type of
        /// the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDimensionKeyChange> KeyChangesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        void PostProgramDimension(RalvoBexProgramDimension programDimension);
        ApiResponse<Object> PostProgramDimensionWithHttpInfo(RalvoBexProgramDimension programDimension);
        /// <summary>
        /// Both id and the body are required, and only ifMatch may be left out.
        /// </summary>
        void PutProgramDimension(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        ApiResponse<Object> PutProgramDimensionWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        /// <summary>
        /// Each member from here on is the Task-returning counterpart of the synchronous member at
        /// the same position above; void operations become a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>>> DeletesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// A new filter has to go in the same position in all four list variants, or the sync and
        /// async forms stop being interchangeable for positional callers.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProgramDimension>> GetProgramDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramDimension>>> GetProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexProgramDimension> GetProgramDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramDimension>> GetProgramDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetProgramDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetProgramDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>>> KeyChangesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostProgramDimensionAsync(RalvoBexProgramDimension programDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramDimensionAsyncWithHttpInfo(RalvoBexProgramDimension programDimension);
        System.Threading.Tasks.Task PutProgramDimensionAsync(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramDimensionAsyncWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
    }
}
