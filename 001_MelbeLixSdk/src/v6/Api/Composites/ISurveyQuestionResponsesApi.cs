/*
 * Declares the client contract for one resource collection as seven operations:
 * DeleteSurveyQuestionResponseById, DeletesSurveyQuestionResponses, GetSurveyQuestionResponses,
 * GetSurveyQuestionResponsesById, KeyChangesSurveyQuestionResponses, PostSurveyQuestionResponse
 * and PutSurveyQuestionResponse. Each operation comes in four forms: blocking, blocking
 * WithHttpInfo, Task-returning, and Task-returning WithHttpInfo. The plain forms return the
 * payload type, or nothing, and the WithHttpInfo forms wrap that same type in ApiResponse<T>,
 * using ApiResponse<Object> where there is no payload. No state or call order is declared here.
 * Apart from id and the request body, every parameter is optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must supply the inherited members as well as the 28
    /// declared here. Adding a member without a default body breaks every implementing class at
    /// compile time.
    /// </summary>
    public interface ISurveyQuestionResponsesApi : global::MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so a caller may pass only id. Optional values are copied into
        /// each call site when it compiles, so changing a default here reaches callers only once
        /// they are rebuilt.
        /// </summary>
        void DeleteSurveyQuestionResponseById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyQuestionResponseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes paging as int? offset and limit, a long? change-version range and a bool?
        /// totalCount. Any left null can be omitted at the call site, e.g.
        /// DeletesSurveyQuestionResponses(limit: 100, minChangeVersion: 5000) passes two values and
        /// leaves four null.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyQuestionResponseDelete> DeletesSurveyQuestionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionResponseDelete>> DeletesSurveyQuestionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Eight filters follow the five paging and version arguments. _namespace has a leading
        /// underscore because namespace is a C# keyword, so named-argument callers must write
        /// _namespace:. Since _namespace and questionCode are both strings, swapping their order
        /// would still compile and silently rebind positional callers.
        /// </summary>
        List<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required, while ifNoneMatch and snapshotIdentifier stay null unless given.
        /// </summary>
        RalvoBexSurveyQuestionResponse GetSurveyQuestionResponsesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSurveyQuestionResponseKeyChange> KeyChangesSurveyQuestionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionResponseKeyChange>> KeyChangesSurveyQuestionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only parameter and has no default, so every call must pass it.
        /// </summary>
        void PostSurveyQuestionResponse(RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        ApiResponse<Object> PostSurveyQuestionResponseWithHttpInfo(RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        /// <summary>
        /// The id and the body are separate required arguments, and only ifMatch is optional.
        /// </summary>
        void PutSurveyQuestionResponse(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveyQuestionResponseWithHttpInfo(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors its blocking counterpart with an identical parameter list,
        /// returning Task for the void forms and Task&lt;T&gt; otherwise. A signature change to one
        /// should be made to both.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionResponseByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionResponseDelete>> DeletesSurveyQuestionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionResponseDelete>>> DeletesSurveyQuestionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestionResponse>>> GetSurveyQuestionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionResponseKeyChange>> KeyChangesSurveyQuestionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionResponseKeyChange>>> KeyChangesSurveyQuestionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyQuestionResponseAsync(RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionResponseAsyncWithHttpInfo(RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        /// <summary>
        /// As with the blocking Put, id and body come first and ifMatch last, so a two-argument
        /// call leaves ifMatch null.
        /// </summary>
        System.Threading.Tasks.Task PutSurveyQuestionResponseAsync(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionResponseAsyncWithHttpInfo(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
    }
}
