/*
 * Declares the contract for RalvoBexOperationalUnitDimension records: delete, create or replace
 * one record, read one or a filtered list, fetch partitions, and list TrackedChanges delete and
 * key-change entries. Each operation has four forms. The plain synchronous method is one. A
 * WithHttpInfo variant wraps the same result type in ApiResponse, or uses ApiResponse<Object>
 * where the plain form is void. The last two are Task-returning async versions of both, with the
 * same parameter lists. The interface declares no state and no call order, and no member takes a
 * CancellationToken.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// An implementing class must also satisfy IApiAccessor and supply every member below. A
    /// signature change here breaks all implementations and callers, so keep an operation's sync,
    /// WithHttpInfo and async forms in step.
    /// </summary>
    public interface IOperationalUnitDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one record chosen by id, and ifMatch may be left out. The void return gives the
        /// caller no response value, so use the WithHttpInfo form below when one is needed.
        /// </summary>
        void DeleteOperationalUnitDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteOperationalUnitDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists TrackedChanges delete entries with offset/limit paging and a change-version
        /// window. All six parameters default to null, so a bare call passes none. Nothing in the
        /// signature requires minChangeVersion to be at most maxChangeVersion.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalUnitDimensionDelete> DeletesOperationalUnitDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>> DeletesOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The main list takes both offset/limit and pageToken/pageSize paging, plus filters on
        /// code, fiscalYear, codeName and id. For int?, fiscalYear = default equals null. With
        /// twelve optional arguments of repeating types, pass them by name so none lands in the
        /// wrong slot.
        /// </summary>
        List<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        RalvoBexOperationalUnitDimension GetOperationalUnitDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns InlineResponse200 rather than a list. It takes number in place of the paging
        /// arguments and totalCount, then repeats the list's change-version and field filters in
        /// the same order.
        /// </summary>
        InlineResponse200 GetOperationalUnitDimensionsPartitions(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetOperationalUnitDimensionsPartitionsWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes exactly the parameter list of the delete listing and differs only in returning
        /// TrackedChangesRalvoBexOperationalUnitDimensionKeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange> KeyChangesOperationalUnitDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>> KeyChangesOperationalUnitDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        void PostOperationalUnitDimension(RalvoBexOperationalUnitDimension operationalUnitDimension);
        ApiResponse<Object> PostOperationalUnitDimensionWithHttpInfo(RalvoBexOperationalUnitDimension operationalUnitDimension);
        /// <summary>
        /// Replaces the record named by id with the given body, and ifMatch comes after the body.
        /// The id argument and any id inside the body are separate values that the signature does
        /// not tie together.
        /// </summary>
        void PutOperationalUnitDimension(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        ApiResponse<Object> PutOperationalUnitDimensionWithHttpInfo(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        /// <summary>
        /// From here on, the async members mirror the synchronous ones one for one, with the same
        /// order, parameters and defaults. They return Task where the sync form is void and
        /// Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteOperationalUnitDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationalUnitDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>> DeletesOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionDelete>>> DeletesOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalUnitDimension>>> GetOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexOperationalUnitDimension> GetOperationalUnitDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOperationalUnitDimension>> GetOperationalUnitDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetOperationalUnitDimensionsPartitionsAsync(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetOperationalUnitDimensionsPartitionsAsyncWithHttpInfo(int? number = default, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = default, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>> KeyChangesOperationalUnitDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexOperationalUnitDimensionKeyChange>>> KeyChangesOperationalUnitDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostOperationalUnitDimensionAsync(RalvoBexOperationalUnitDimension operationalUnitDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOperationalUnitDimensionAsyncWithHttpInfo(RalvoBexOperationalUnitDimension operationalUnitDimension);
        System.Threading.Tasks.Task PutOperationalUnitDimensionAsync(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOperationalUnitDimensionAsyncWithHttpInfo(string id, RalvoBexOperationalUnitDimension operationalUnitDimension, string ifMatch = null);
    }
}
