/*
 * Declares the operations a survey question response accessor must provide over
 * RalvoBexSurveyQuestionResponse records: delete one by id, list deleted entries, query with
 * filters, fetch one by id, create, and replace. Each operation comes in four shapes. The plain
 * call returns the payload or nothing. The WithHttpInfo call returns the same payload wrapped in
 * ApiResponse. Each of these also has a Task-returning Async version. Implementers must also
 * satisfy IApiAccessor, which this interface extends. Every optional argument defaults to null,
 * and the nullable ints and bools let null mean "not supplied" rather than zero or false.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyQuestionResponsesApi : IApiAccessor
    {

        /// <summary>
        /// id has no default, so it must be passed. ifMatch may be left null. The call returns
        /// void, so the WithHttpInfo variant is the only way to get a result object back from a
        /// single delete.
        /// </summary>
        void DeleteSurveyQuestionResponseById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as DeleteSurveyQuestionResponseById, but returns an
        /// ApiResponse&lt;object&gt; wrapper that the plain version does not expose.
        /// </summary>
        ApiResponse<object> DeleteSurveyQuestionResponseByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes only paging (offset, limit) and a change-version window (minChangeVersion,
        /// maxChangeVersion), with no field filters, and returns a list of the full resource type.
        /// A null for any of the four leaves that bound unspecified; it does not mean zero.
        /// </summary>
        List<RalvoBexSurveyQuestionResponse> DeletesSurveyQuestionResponses(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexSurveyQuestionResponse>> DeletesSurveyQuestionResponsesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Takes the same four paging and window arguments as DeletesSurveyQuestionResponses,
        /// followed by totalCount and eight filter fields. The parameter is spelled _namespace
        /// because namespace is a reserved C# keyword and cannot be used bare as a parameter name.
        /// </summary>
        List<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponses(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null);

        ApiResponse<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null);

        RalvoBexSurveyQuestionResponse GetSurveyQuestionResponsesById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostSurveyQuestionResponse(RalvoBexSurveyQuestionResponse surveyQuestionResponse);

        ApiResponse<object> PostSurveyQuestionResponseWithHttpInfo(RalvoBexSurveyQuestionResponse surveyQuestionResponse);

        /// <summary>
        /// Put takes the target id separately from the body, while Post takes only the body. A
        /// replace therefore has to name the existing record explicitly.
        /// </summary>
        void PutSurveyQuestionResponse(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);

        ApiResponse<object> PutSurveyQuestionResponseWithHttpInfo(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);

        /// <summary>
        /// The Async members mirror the synchronous ones above one for one, with identical
        /// parameters and defaults. They return Task in place of void and Task&lt;T&gt; in place of
        /// T.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionResponseByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyQuestionResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestionResponse>> DeletesSurveyQuestionResponsesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestionResponse>>> DeletesSurveyQuestionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestionResponse>>> GetSurveyQuestionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null);

        System.Threading.Tasks.Task<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSurveyQuestionResponseAsync(RalvoBexSurveyQuestionResponse surveyQuestionResponse);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyQuestionResponseAsyncWithHttpInfo(RalvoBexSurveyQuestionResponse surveyQuestionResponse);

        System.Threading.Tasks.Task PutSurveyQuestionResponseAsync(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyQuestionResponseAsyncWithHttpInfo(string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
    }
}
