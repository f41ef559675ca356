/*
 * Declares the client contract for source dimensions as eight operations: delete one item, read a
 * feed of deleted items, list with filters, fetch one by id, look up partitions, read a feed of
 * key changes, create, and replace. Each operation has four forms. Two are blocking calls: one
 * returns the payload and one, named WithHttpInfo, returns it inside an ApiResponse. The other two
 * are Task-returning versions of that pair. No state is declared here, so an implementer must
 * provide all 32 members with the same parameter list across each group of four.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also meet that contract. Every parameter
    /// after the required ones is nullable and defaults to null, which lets callers pass only the
    /// arguments they need by name.
    /// </summary>
    public interface ISourceDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required, and ifMatch may be left null. This member returns void, so a
        /// caller who needs the ApiResponse&lt;Object&gt; must use the WithHttpInfo form that
        /// follows.
        /// </summary>
        void DeleteSourceDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSourceDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-change delete records rather than dimensions. The offset and limit pair
        /// and the minChangeVersion and maxChangeVersion pair are all nullable, so a call with no
        /// arguments leaves every bound unset.
        /// </summary>
        List<TrackedChangesRalvoBexSourceDimensionDelete> DeletesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles side by side, offset with limit and pageToken with pageSize, as
        /// well as change-version bounds and per-field filters. Of these filters, fiscalYear is the
        /// only int?, and code, codeName and id are strings.
        /// </summary>
        List<RalvoBexSourceDimension> GetSourceDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSourceDimension>> GetSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch is the only conditional argument among the read members. The list, partition
        /// and feed calls take none.
        /// </summary>
        RalvoBexSourceDimension GetSourceDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSourceDimension> GetSourceDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the same field filters and change-version bounds as GetSourceDimensions but
        /// replaces all paging arguments with one nullable number. It returns InlineResponse200
        /// rather than a list of dimensions.
        /// </summary>
        InlineResponse200 GetSourceDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSourceDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes exactly the same parameters as DeletesSourceDimensions, and only the element type
        /// of the returned list differs. Code that pages through one feed can therefore pass the
        /// same arguments to the other.
        /// </summary>
        List<TrackedChangesRalvoBexSourceDimensionKeyChange> KeyChangesSourceDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch. PutSourceDimension, by contrast,
        /// takes the id as a separate argument from the body.
        /// </summary>
        void PostSourceDimension(RalvoBexSourceDimension sourceDimension);
        ApiResponse<Object> PostSourceDimensionWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        void PutSourceDimension(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        ApiResponse<Object> PutSourceDimensionWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        /// <summary>
        /// The asynchronous members match the synchronous ones one for one, with the same defaults.
        /// A void result becomes a plain Task and any other result becomes Task&lt;T&gt;, so the
        /// caller must await to reach the payload or the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task DeleteSourceDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSourceDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSourceDimensionDelete>> DeletesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionDelete>>> DeletesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<RalvoBexSourceDimension>> GetSourceDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSourceDimension>>> GetSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexSourceDimension> GetSourceDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSourceDimension>> GetSourceDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetSourceDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetSourceDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSourceDimensionKeyChange>> KeyChangesSourceDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSourceDimensionKeyChange>>> KeyChangesSourceDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostSourceDimensionAsync(RalvoBexSourceDimension sourceDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSourceDimensionAsyncWithHttpInfo(RalvoBexSourceDimension sourceDimension);
        System.Threading.Tasks.Task PutSourceDimensionAsync(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSourceDimensionAsyncWithHttpInfo(string id, RalvoBexSourceDimension sourceDimension, string ifMatch = null);
    }
}
