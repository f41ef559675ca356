/*
 * Declares the synchronous and asynchronous contract for fund dimension resources: reading and
 * deleting one record by id, filtered listing, partition queries, lists of tracked deletes and key
 * changes, and create and replace calls. Each of the eight operations appears in four forms. A
 * plain call returns the payload or nothing, a WithHttpInfo call wraps the result in ApiResponse,
 * and each has an Async counterpart with an identical parameter list. Every optional parameter is
 * a nullable type defaulting to null, so callers name only the arguments they need, and an omitted
 * value stays distinct from 0 or false. Changing one operation's parameters means changing all
 * four of its members to keep them aligned.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation also has to supply that interface's members
    /// alongside the 32 declared here.
    /// </summary>
    public interface IFundDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch may be left null. The plain form returns nothing, and
        /// its WithHttpInfo form returns ApiResponse&lt;Object&gt;, the same shape
        /// PostFundDimension and PutFundDimension use because they also carry no payload.
        /// </summary>
        void DeleteFundDimensionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteFundDimensionByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes the offset, limit, change version range, totalCount and useSnapshot parameters of
        /// GetFundDimensions but none of its field filters. The list holds
        /// TrackedChangesRalvoBexFundDimensionDelete items, not RalvoBexFundDimension.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionDelete> DeletesFundDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// This is the only call here that takes both the offset/limit pair and the
        /// pageToken/pageSize pair. All twelve parameters are optional, so a call with no arguments
        /// supplies no filters at all. Example: GetFundDimensions(offset: 50, limit: 25, codeName:
        /// "x") binds three parameters by name and leaves the other nine null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexFundDimension> GetFundDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexFundDimension>> GetFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// id is required and is the only selector. ifNoneMatch and useSnapshot are optional.
        /// Unlike the delete and replace calls, which take ifMatch, this read takes ifNoneMatch.
        /// </summary>
        RalvoBexFundDimension GetFundDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexFundDimension> GetFundDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns InlineResponse200 rather than a list of fund dimensions. number takes the place
        /// of offset, limit, pageToken, pageSize and totalCount. The change version range, the
        /// field filters code, fiscalYear, codeName and id, and useSnapshot are kept in the same
        /// order as in GetFundDimensions.
        /// </summary>
        InlineResponse200 GetFundDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetFundDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the same parameter list as DeletesFundDimensions, with
        /// TrackedChangesRalvoBexFundDimensionKeyChange as the item type.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionKeyChange> KeyChangesFundDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body, with no id, ifMatch or useSnapshot parameter.
        /// </summary>
        void PostFundDimension(RalvoBexFundDimension fundDimension);
        ApiResponse<Object> PostFundDimensionWithHttpInfo(RalvoBexFundDimension fundDimension);

        /// <summary>
        /// Needs both id and the body, with ifMatch optional. The signature keeps id as a separate
        /// argument from the body.
        /// </summary>
        void PutFundDimension(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        ApiResponse<Object> PutFundDimensionWithHttpInfo(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors a synchronous one, with the same name plus Async and
        /// the same parameters and defaults. Operations that return nothing synchronously return a
        /// plain Task here, and their WithHttpInfo forms return
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteFundDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteFundDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionDelete>> DeletesFundDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionDelete>>> DeletesFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexFundDimension>> GetFundDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexFundDimension>>> GetFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<RalvoBexFundDimension> GetFundDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFundDimension>> GetFundDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<InlineResponse200> GetFundDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetFundDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionKeyChange>> KeyChangesFundDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexFundDimensionKeyChange>>> KeyChangesFundDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task PostFundDimensionAsync(RalvoBexFundDimension fundDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostFundDimensionAsyncWithHttpInfo(RalvoBexFundDimension fundDimension);

        System.Threading.Tasks.Task PutFundDimensionAsync(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutFundDimensionAsyncWithHttpInfo(string id, RalvoBexFundDimension fundDimension, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
