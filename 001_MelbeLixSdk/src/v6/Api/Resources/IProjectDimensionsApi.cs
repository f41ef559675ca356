/*
 * Defines the client contract for project dimension resources, with the same seven operations as
 * the other resource interfaces here: delete by id, list deletions, filtered query, read by id,
 * list key changes, create and replace. Each operation is a bare synchronous call, a WithHttpInfo
 * call returning ApiResponse<T>, and Async versions of both. All four forms take identical
 * arguments. No member depends on another having been called first.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// The interface has 28 members, grouped so that the synchronous and asynchronous halves list
    /// their operations in the same order.
    /// </summary>
    public interface IProjectDimensionsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and comes first, and ifMatch is optional. With a void return, a
        /// successful call gives the caller nothing to inspect.
        /// </summary>
        void DeleteProjectDimensionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteProjectDimensionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the five shared paging and change-version arguments plus snapshotIdentifier.
        /// offset and limit are int? while the change versions are long?, so version values beyond
        /// the int range can be passed.
        /// </summary>
        List<TrackedChangesRalvoBexProjectDimensionDelete> DeletesProjectDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The query adds code, fiscalYear (int?) and codeName before id and snapshotIdentifier.
        /// Because every argument is optional, GetProjectDimensions(limit: 25, code: "A") fills two
        /// of the ten parameters and passes null for the other eight.
        /// </summary>
        List<RalvoBexProjectDimension> GetProjectDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same ten arguments as GetProjectDimensions and returns the list inside
        /// ApiResponse&lt;List&lt;RalvoBexProjectDimension&gt;&gt;.
        /// </summary>
        ApiResponse<List<RalvoBexProjectDimension>> GetProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The query above also accepts an optional id filter, but this form requires the id and
        /// returns a single RalvoBexProjectDimension instead of a list.
        /// </summary>
        RalvoBexProjectDimension GetProjectDimensionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProjectDimension> GetProjectDimensionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexProjectDimensionKeyChange items. It takes no resource
        /// filters, only the paging, version and snapshot arguments shared with
        /// DeletesProjectDimensions.
        /// </summary>
        List<TrackedChangesRalvoBexProjectDimensionKeyChange> KeyChangesProjectDimensions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the body is passed. PutProjectDimension differs by requiring an id and allowing
        /// ifMatch.
        /// </summary>
        void PostProjectDimension (RalvoBexProjectDimension projectDimension);
        ApiResponse<Object> PostProjectDimensionWithHttpInfo (RalvoBexProjectDimension projectDimension);
        /// <summary>
        /// The id travels as its own argument, separate from the projectDimension body; only
        /// ifMatch has a default.
        /// </summary>
        void PutProjectDimension (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        ApiResponse<Object> PutProjectDimensionWithHttpInfo (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        
        /// <summary>
        /// The async members follow the synchronous list above in the same order. Each returns Task
        /// or Task&lt;T&gt; around the matching synchronous return type, and none accepts a
        /// cancellation token.
        /// </summary>
        System.Threading.Tasks.Task DeleteProjectDimensionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProjectDimensionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionDelete>> DeletesProjectDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionDelete>>> DeletesProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This parameter list must stay identical to GetProjectDimensions. Both async forms of the
        /// query share it, so a filter added to one form has to be added at the same position in
        /// all four.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexProjectDimension>> GetProjectDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProjectDimension>>> GetProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProjectDimension> GetProjectDimensionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProjectDimension>> GetProjectDimensionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProjectDimensionKeyChange>> KeyChangesProjectDimensionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProjectDimensionKeyChange>>> KeyChangesProjectDimensionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this Task yields no value. Callers that need the response must call
        /// PostProjectDimensionAsyncWithHttpInfo instead.
        /// </summary>
        System.Threading.Tasks.Task PostProjectDimensionAsync (RalvoBexProjectDimension projectDimension);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProjectDimensionAsyncWithHttpInfo (RalvoBexProjectDimension projectDimension);
        System.Threading.Tasks.Task PutProjectDimensionAsync (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProjectDimensionAsyncWithHttpInfo (string id, RalvoBexProjectDimension projectDimension, string ifMatch = null);
        }
}
