/*
 * Declares the client contract for operational unit dimension records, covering paged and filtered
 * list reads, reads by id, create, replace, delete, and feeds of deletions and key changes. Every
 * operation has a void or value-returning synchronous call, a WithHttpInfo call wrapping the
 * result in ApiResponse, and Async and AsyncWithHttpInfo counterparts with identical parameters.
 * The members are independent of one another and share no state.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must also fulfil IApiAccessor; any signature change here must be matched in
    /// every implementing class.
    /// </summary>
    public interface IOperationalUnitDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, while the WithHttpInfo form below returns ApiResponse&lt;Object&gt; for
        /// callers that need the response wrapper. Only id is required.
        /// </summary>
        void DeleteOperationalUnitDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOperationalUnitDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, the change-version bounds long?, totalCount bool?. All
        /// default to null, as does snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalUnitDimensionDelete> DeletesOperationalUnitDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>> DeletesOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ten parameters: the five paging and change-version ones, then code, fiscalYear
        /// (int?), codeName and id (strings), then snapshotIdentifier.
        /// GetOperationalUnitDimensions(0, 25) binds offset 0 and limit 25 and leaves the other
        /// eight null. Filtering on fiscalYear alone is easiest with a named argument. Here id is
        /// an optional filter; in the by-id read it is required.
        /// </summary>
        List<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model for the required string id, with optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexOperationalUnitDimension GetOperationalUnitDimensionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as the deletes feed but returns key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange> KeyChangesOperationalUnitDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>> KeyChangesOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sends only the model; no id parameter exists for Post.
        /// </summary>
        void PostOperationalUnitDimension(RalvoBexOperationalUnitDimension operationalUnitDimension);
        ApiResponse<Object> PostOperationalUnitDimensionWithHttpInfo(RalvoBexOperationalUnitDimension operationalUnitDimension);
        /// <summary>
        /// Put needs the id first, then the model, with ifMatch optional and null by default.
        /// </summary>
        void PutOperationalUnitDimension(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        ApiResponse<Object> PutOperationalUnitDimensionWithHttpInfo(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        /// <summary>
        /// The async half repeats each synchronous member with a Task return, void becoming Task
        /// and T becoming Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteOperationalUnitDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationalUnitDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>> DeletesOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>>> DeletesOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same ten parameters in the same order as the synchronous list read, so
        /// positional calls move between the two unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalUnitDimension>>> GetOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>> KeyChangesOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>>> KeyChangesOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOperationalUnitDimensionAsync(RalvoBexOperationalUnitDimension operationalUnitDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOperationalUnitDimensionAsyncWithHttpInfo(RalvoBexOperationalUnitDimension operationalUnitDimension);
        /// <summary>
        /// Defaults seen by callers through this interface come from these declarations, since C#
        /// binds them to the static type at compile time.
        /// </summary>
        System.Threading.Tasks.Task PutOperationalUnitDimensionAsync(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOperationalUnitDimensionAsyncWithHttpInfo(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
    }
}
