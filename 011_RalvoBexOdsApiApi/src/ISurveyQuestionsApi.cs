/*
 * Declares the operations a client object must offer for survey question resources: delete by id,
 * list deleted entries, query with filters and paging, fetch by id, create and update. Each
 * operation comes as a synchronous plain call, a synchronous WithHttpInfo call returning
 * ApiResponse, and asynchronous Task forms of those two. Any implementer must also satisfy
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface ISurveyQuestionsApi : IApiAccessor
    {
        /// <summary>
        /// The id is mandatory; ifMatch is optional with a null default.
        /// </summary>
        void DeleteSurveyQuestionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyQuestionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This listing takes no totalCount argument, unlike GetSurveyQuestions; every argument it
        /// does take is optional.
        /// </summary>
        List<DeletedResource> DeletesSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        ApiResponse<List<DeletedResource>> DeletesSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        /// <summary>
        /// Text filters such as surveySectionTitle, questionFormDescriptor and questionText sit
        /// beside the key-like ones, and all of them default to null. For example,
        /// GetSurveyQuestions(questionCode: "Q1", _namespace: "ns") sets two filters and leaves the
        /// rest null. The leading underscore avoids the C# keyword namespace.
        /// </summary>
        List<RalvoBexSurveyQuestion> GetSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier=null);
        /// <summary>
        /// The id is required, while ifNoneMatch and snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexSurveyQuestion GetSurveyQuestionsById (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        /// <summary>
        /// Create takes only the question model; the plain form returns void.
        /// </summary>
        void PostSurveyQuestion (RalvoBexSurveyQuestion surveyQuestion);
        ApiResponse<Object> PostSurveyQuestionWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        /// <summary>
        /// Update takes the id, the model, and an optional ifMatch.
        /// </summary>
        void PutSurveyQuestion (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        ApiResponse<Object> PutSurveyQuestionWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms match the synchronous signatures parameter for parameter; the
        /// result is obtained by awaiting the returned Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostSurveyQuestionAsync (RalvoBexSurveyQuestion surveyQuestion);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionAsyncWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        System.Threading.Tasks.Task PutSurveyQuestionAsync (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionAsyncWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
    }
}
