/*
 * Declares the same seven-operation, four-form contract as the survey question responses
 * interface, here over RalvoBexSurveyQuestion and its TrackedChanges delete and key-change types.
 * The blocking forms return the payload or nothing, the WithHttpInfo forms wrap it in
 * ApiResponse<T>, and the async forms return Task or Task<T>. Nothing is stored here and no call
 * order is imposed. Only id and the request body lack defaults.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must provide these 28 members plus those of IApiAccessor. A new member without
    /// a default body forces a change in every implementing class.
    /// </summary>
    public interface ISurveyQuestionsApi : global::MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Only id is required. Calling DeleteSurveyQuestionById("x") leaves ifMatch null.
        /// </summary>
        void DeleteSurveyQuestionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyQuestionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The six optional arguments match those of the other Deletes and KeyChanges members in
        /// this file, so a filter set can be passed to either unchanged.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyQuestionDelete> DeletesSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionDelete>> DeletesSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// questionCode comes before _namespace here, the reverse of GetSurveyQuestionResponses, so
        /// positional argument lists can't be copied between the two. Both are strings, so such a
        /// copy compiles without error. Named arguments avoid this.
        /// </summary>
        List<RalvoBexSurveyQuestion> GetSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null and can be given by name
        /// independently.
        /// </summary>
        RalvoBexSurveyQuestion GetSurveyQuestionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexSurveyQuestionKeyChange> KeyChangesSurveyQuestions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>> KeyChangesSurveyQuestionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// No default exists for the body, so the compiler rejects a call without it.
        /// </summary>
        void PostSurveyQuestion(RalvoBexSurveyQuestion surveyQuestion);
        ApiResponse<Object> PostSurveyQuestionWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion);
        void PutSurveyQuestion(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        ApiResponse<Object> PutSurveyQuestionWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        /// <summary>
        /// The async half repeats the blocking parameter lists exactly. Keep each pair in step when
        /// editing.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionDelete>> DeletesSurveyQuestionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionDelete>>> DeletesSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>> KeyChangesSurveyQuestionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>>> KeyChangesSurveyQuestionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyQuestionAsync(RalvoBexSurveyQuestion surveyQuestion);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionAsyncWithHttpInfo(RalvoBexSurveyQuestion surveyQuestion);
        /// <summary>
        /// Mirrors PutSurveyQuestion with the same required id and body and optional trailing
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutSurveyQuestionAsync(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionAsyncWithHttpInfo(string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
    }
}
