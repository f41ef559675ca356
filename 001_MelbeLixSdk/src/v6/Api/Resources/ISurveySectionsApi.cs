/*
 * Declares the client contract for survey section resources with the same seven operations and
 * four call forms as the survey section response contract, 28 members in total. It differs from
 * that contract in its model types and in the filters its list call accepts. Each synchronous
 * member has an Async twin with identical parameters and defaults, and each plain form has a
 * WithHttpInfo twin returning the result inside ApiResponse. Nothing here holds state or requires
 * calls in a set order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 28 members plus whatever IApiAccessor requires, since this
    /// interface extends it.
    /// </summary>
    public interface ISurveySectionsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch defaults to null. Because the return is void, callers
        /// that need the response wrapper call DeleteSurveySectionByIdWithHttpInfo instead.
        /// </summary>
        void DeleteSurveySectionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSurveySectionDelete records rather than
        /// RalvoBexSurveySection. It takes the same six optional paging and version parameters, in
        /// the same order, as KeyChangesSurveySections.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionDelete> DeletesSurveySections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionDelete>> DeletesSurveySectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ten optional parameters, with surveySectionTitle placed before _namespace, the
        /// reverse of their order in GetSurveySectionResponses. A positional call copied from there
        /// therefore binds values to the wrong filters, which named arguments avoid. For example,
        /// GetSurveySections(0, 25, surveyIdentifier: "S1") sets offset and limit, filters by
        /// survey and leaves the other seven null.
        /// </summary>
        List<RalvoBexSurveySection> GetSurveySections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySection>> GetSurveySectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id has no default, unlike the optional id filter of GetSurveySections, while
        /// ifNoneMatch and snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexSurveySection GetSurveySectionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySection> GetSurveySectionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSurveySectionKeyChange> KeyChangesSurveySections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionKeyChange>> KeyChangesSurveySectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, whereas PutSurveySection also takes the id and an optional ifMatch.
        /// </summary>
        void PostSurveySection(RalvoBexSurveySection surveySection);
        ApiResponse<Object> PostSurveySectionWithHttpInfo(RalvoBexSurveySection surveySection);
        void PutSurveySection(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionWithHttpInfo(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones in parameters and defaults,
        /// returning Task for void and Task&lt;T&gt; for T. None accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionDelete>> DeletesSurveySectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionDelete>>> DeletesSurveySectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same ten parameters in the same order as GetSurveySections, so the
        /// named-argument advice given there applies here too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveySection>> GetSurveySectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySection>>> GetSurveySectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySection> GetSurveySectionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySection>> GetSurveySectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionKeyChange>> KeyChangesSurveySectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionKeyChange>>> KeyChangesSurveySectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionAsync(RalvoBexSurveySection surveySection);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionAsyncWithHttpInfo(RalvoBexSurveySection surveySection);
        System.Threading.Tasks.Task PutSurveySectionAsync(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionAsyncWithHttpInfo(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
    }
}
