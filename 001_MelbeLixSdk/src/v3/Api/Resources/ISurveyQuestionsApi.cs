/*
 * Declares the operations an accessor for RalvoBexSurveyQuestion records must offer, extending
 * IApiAccessor. It uses the same layout as the sibling resource interfaces: plain and WithHttpInfo
 * forms, each in synchronous and Task-returning Async versions. Plain forms return the payload or
 * nothing, and WithHttpInfo forms return the payload wrapped in ApiResponse. Listing,
 * deleted-entry listing, lookup by id, creation and replacement all share the same convention,
 * where optional arguments default to null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyQuestionsApi : IApiAccessor
    {

        /// <summary>
        /// id is required, and ifMatch is optional. Only the delete, and later the Put, accept
        /// ifMatch; Post does not.
        /// </summary>
        void DeleteSurveyQuestionById(string id, string ifMatch = null);

        ApiResponse<object> DeleteSurveyQuestionByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns RalvoBexSurveyQuestion items bounded by offset/limit and by the
        /// minChangeVersion–maxChangeVersion window. All four arguments are nullable, so any of
        /// them can be left unset.
        /// </summary>
        List<RalvoBexSurveyQuestion> DeletesSurveyQuestions(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexSurveyQuestion>> DeletesSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The filters differ from the question-response query: surveySectionTitle,
        /// questionFormDescriptor and questionText appear here, while surveyResponseIdentifier,
        /// comment and noResponse do not. Argument order also differs, with questionCode before
        /// _namespace, so positional callers must follow this signature and not the
        /// question-response one.
        /// </summary>
        List<RalvoBexSurveyQuestion> GetSurveyQuestions(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null);

        ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null);

        /// <summary>
        /// Returns a single record for the required id. ifNoneMatch is optional and defaults to
        /// null.
        /// </summary>
        RalvoBexSurveyQuestion GetSurveyQuestionsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostSurveyQuestion(RalvoBexSurveyQuestion surveyQuestion);

        ApiResponse<object> PostSurveyQuestionWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion);

        void PutSurveyQuestion(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);

        ApiResponse<object> PutSurveyQuestionWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);

        System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// The async delete with info yields Task&lt;ApiResponse&lt;object&gt;&gt;, the same
        /// wrapper type its synchronous counterpart returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> DeletesSurveyQuestionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> DeletesSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Takes the same parameters in the same order as GetSurveyQuestions, so a call can be
        /// switched to its async form by renaming it and awaiting the result.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null);

        System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSurveyQuestionAsync(RalvoBexSurveyQuestion surveyQuestion);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyQuestionAsyncWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion);

        System.Threading.Tasks.Task PutSurveyQuestionAsync(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyQuestionAsyncWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
    }
}
