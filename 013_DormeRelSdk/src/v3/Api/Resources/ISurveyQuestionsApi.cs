/*
 * Declares the client contract for survey question resources: delete one by id, list deleted
 * entries, query with filters, fetch one by id, create and replace. Each operation comes in four
 * shapes, synchronous or Task-returning and plain or WithHttpInfo. The WithHttpInfo form wraps its
 * result in ApiResponse<T>, while the plain form returns the bare payload or nothing. All four
 * shapes of an operation share the same parameters in the same order, so a signature change must
 * be made in all four and in every implementation.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must supply that interface's members as well
    /// as the 24 declared here.
    /// </summary>
    public interface ISurveyQuestionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. The void result carries nothing back;
        /// the WithHttpInfo form below returns an ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteSurveyQuestionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyQuestionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Pages with int? offset and limit and narrows by a long? change-version range. Unlike the
        /// query below, it has no totalCount flag or field filters, and it yields DeletedResource
        /// items rather than survey questions.
        /// </summary>
        List<DeletedResource> DeletesSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable with a null default, so callers name only the ones they need.
        /// For example, GetSurveyQuestions(limit: 25, surveyIdentifier: "S1") leaves the other
        /// eleven parameters null. _namespace carries an underscore because namespace is a C#
        /// keyword.
        /// </summary>
        List<RalvoBexSurveyQuestion> GetSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch of the delete and put calls, plus the same
        /// optional snapshotIdentifier as the list queries.
        /// </summary>
        RalvoBexSurveyQuestion GetSurveyQuestionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSurveyQuestion (RalvoBexSurveyQuestion surveyQuestion);
        ApiResponse<Object> PostSurveyQuestionWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        /// <summary>
        /// Needs both an id and a full RalvoBexSurveyQuestion body, whereas the post above takes
        /// only the body.
        /// </summary>
        void PutSurveyQuestion (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        ApiResponse<Object> PutSurveyQuestionWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        /// <summary>
        /// The Task-returning members repeat the synchronous ones one for one, with identical
        /// parameters and defaults and the same result types wrapped in Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyQuestionAsync (RalvoBexSurveyQuestion surveyQuestion);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionAsyncWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        System.Threading.Tasks.Task PutSurveyQuestionAsync (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionAsyncWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
    }
}
