/*
 * Declares the client contract for survey section response resources. It covers seven operations:
 * delete by id, list deletions, list, get by id, list key changes, create and replace. Each
 * operation comes in four forms, for 28 members in all. For an operation X, X returns the payload
 * or nothing and XWithHttpInfo returns that payload wrapped in ApiResponse. XAsync and
 * XAsyncWithHttpInfo return the same two shapes as Tasks. Sibling forms take identical parameter
 * lists and defaults, and the interface holds no state and sets no call order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy that contract as well as the 28 members
    /// below, and code holding this interface can be given a test double that implements only these
    /// signatures plus IApiAccessor.
    /// </summary>
    public interface ISurveySectionResponsesApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the wrapped response for the same delete calls
        /// DeleteSurveySectionResponseByIdWithHttpInfo, whose payload type is Object. The id has no
        /// default and must be passed, while ifMatch is null when omitted.
        /// </summary>
        void DeleteSurveySectionResponseById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionResponseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are nullable with null defaults, so any of them can be skipped. The
        /// list holds tracked-change delete records, a different element type from the list that
        /// GetSurveySectionResponses returns.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionResponseDelete> DeletesSurveySectionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseDelete>> DeletesSurveySectionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes twelve optional parameters, six of them strings, so positional calls are easy to
        /// misalign. For example, GetSurveySectionResponses(0, 50) sets offset 0 and limit 50 and
        /// leaves the other ten null, but filtering by title alone needs the named argument
        /// surveySectionTitle: so the value does not land in an earlier string slot. The leading
        /// underscore in _namespace is needed because namespace is a C# keyword. Here id is an
        /// optional filter, unlike the required id of GetSurveySectionResponsesById.
        /// </summary>
        List<RalvoBexSurveySectionResponse> GetSurveySectionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier default to null. Every
        /// member of this interface that takes snapshotIdentifier has it as its last parameter.
        /// </summary>
        RalvoBexSurveySectionResponse GetSurveySectionResponsesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters in the same order as DeletesSurveySectionResponses, so one
        /// set of paging and version arguments can serve both calls. Only the element type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionResponseKeyChange> KeyChangesSurveySectionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>> KeyChangesSurveySectionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the body alone with no id or ifMatch, whereas PutSurveySectionResponse takes the
        /// id separately from the body.
        /// </summary>
        void PostSurveySectionResponse(RalvoBexSurveySectionResponse surveySectionResponse);
        ApiResponse<Object> PostSurveySectionResponseWithHttpInfo(RalvoBexSurveySectionResponse surveySectionResponse);
        void PutSurveySectionResponse(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionResponseWithHttpInfo(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        /// <summary>
        /// The asynchronous members repeat each synchronous one with the same parameters and
        /// defaults, with void becoming Task and T becoming Task&lt;T&gt;. No member takes a
        /// CancellationToken, so a caller cannot hand one through this interface.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionResponseByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseDelete>> DeletesSurveySectionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseDelete>>> DeletesSurveySectionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponse>>> GetSurveySectionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>> KeyChangesSurveySectionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionResponseKeyChange>>> KeyChangesSurveySectionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As with the synchronous PostSurveySectionResponse, the awaited result carries no
        /// payload. Await PostSurveySectionResponseAsyncWithHttpInfo to receive the
        /// ApiResponse&lt;Object&gt; wrapper instead.
        /// </summary>
        System.Threading.Tasks.Task PostSurveySectionResponseAsync(RalvoBexSurveySectionResponse surveySectionResponse);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseAsyncWithHttpInfo(RalvoBexSurveySectionResponse surveySectionResponse);
        System.Threading.Tasks.Task PutSurveySectionResponseAsync(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
    }
}
