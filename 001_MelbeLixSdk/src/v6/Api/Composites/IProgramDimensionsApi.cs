/*
 * Declares the client contract for a collection of RalvoBexProgramDimension records: delete one,
 * list tracked deletions, list with filters, read one, list key changes, create and replace. Each
 * operation has a blocking form, a WithHttpInfo form that wraps its result in ApiResponse, and
 * Async versions of both that return Task. The list read takes more filters than the other
 * queries. The deletion and key-change lists keep the shorter six-parameter set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementations must also fulfil IApiAccessor, which this interface extends.
    /// </summary>
    public interface IProgramDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch and returns nothing; the WithHttpInfo form
        /// returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteProgramDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexProgramDimensionDelete records; its parameters match the
        /// key-change query exactly.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDimensionDelete> DeletesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has ten optional parameters: the five shared paging and change-version ones, then code,
        /// fiscalYear, codeName and id, then snapshotIdentifier. Code and codeName are both
        /// strings, so swapping them in a positional call still compiles, which makes named
        /// arguments the safer choice. Unlike the other two descriptor interfaces, the id filter
        /// here is a string, the same type the by-id read takes.
        /// </summary>
        List<RalvoBexProgramDimension> GetProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramDimension>> GetProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexProgramDimension for a string id, with optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexProgramDimension GetProgramDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramDimension> GetProgramDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexProgramDimensionKeyChange records using the same six
        /// parameters as the deletion list.
        /// </summary>
        List<TrackedChangesRalvoBexProgramDimensionKeyChange> KeyChangesProgramDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create sends only the body. Replace below also needs the target id and accepts ifMatch.
        /// Neither returns a body in the plain form.
        /// </summary>
        void PostProgramDimension(RalvoBexProgramDimension programDimension);
        ApiResponse<Object> PostProgramDimensionWithHttpInfo(RalvoBexProgramDimension programDimension);
        void PutProgramDimension(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        ApiResponse<Object> PutProgramDimensionWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        /// <summary>
        /// The remaining members are Async versions of those above, with matching parameters; Task
        /// replaces void and Task&lt;T&gt; replaces T.
        /// </summary>
        Task DeleteProgramDimensionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProgramDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgramDimensionDelete>> DeletesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionDelete>>> DeletesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the ten-parameter order of the blocking list read, so an edit to either
        /// signature must be made in both.
        /// </summary>
        Task<List<RalvoBexProgramDimension>> GetProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProgramDimension>>> GetProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexProgramDimension> GetProgramDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProgramDimension>> GetProgramDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProgramDimensionKeyChange>> KeyChangesProgramDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramDimensionKeyChange>>> KeyChangesProgramDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgramDimensionAsync(RalvoBexProgramDimension programDimension);
        Task<ApiResponse<Object>> PostProgramDimensionAsyncWithHttpInfo(RalvoBexProgramDimension programDimension);
        Task PutProgramDimensionAsync(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
        Task<ApiResponse<Object>> PutProgramDimensionAsyncWithHttpInfo(string id, RalvoBexProgramDimension programDimension, string ifMatch = null);
    }
}
