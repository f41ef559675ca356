/*
 * Declares the client contract for survey-question resources as seven operations: delete by id,
 * list deletions, list questions with filters, get one by id, list key changes, create and
 * replace. Every operation comes in four forms: synchronous, synchronous WithHttpInfo,
 * asynchronous returning a Task, and asynchronous WithHttpInfo. The plain forms return only the
 * payload, or nothing. The WithHttpInfo forms wrap the same result in ApiResponse. Within an
 * operation the four forms take the same parameters in the same order, so moving between them is
 * only a change of method name.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so one object serves as both a typed resource
    /// client and whatever that base interface requires.
    /// </summary>
    public interface ISurveyQuestionsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Only id is required. ifMatch defaults to null and can be left out.
        /// </summary>
        void DeleteSurveyQuestionById (string id, string ifMatch = null);

        
        /// <summary>
        /// The payload type is Object because a delete declares no typed body. The ApiResponse
        /// wrapper is what this form adds over the void form.
        /// </summary>
        ApiResponse<Object> DeleteSurveyQuestionByIdWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Every paging and version parameter is nullable and defaults to null, so a caller can
        /// name only the ones it needs, for example offset: 0 and limit: 25. minChangeVersion and
        /// maxChangeVersion are long rather than int.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyQuestionDelete> DeletesSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Same parameter list as DeletesSurveyQuestions, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionDelete>> DeletesSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The first five parameters match the deletes and key-changes queries. The eight filter
        /// parameters after them are all strings. namespace is a C# keyword, so the parameter is
        /// spelled _namespace, and callers who pass it by name must use that spelling.
        /// </summary>
        List<RalvoBexSurveyQuestion> GetSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);

        
        ApiResponse<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// id has no default and must be supplied. ifNoneMatch and snapshotIdentifier are optional,
        /// and the result is a single RalvoBexSurveyQuestion rather than a list.
        /// </summary>
        RalvoBexSurveyQuestion GetSurveyQuestionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        ApiResponse<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same six parameters as DeletesSurveyQuestions, but each element is a
        /// key-change record instead of a delete record.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyQuestionKeyChange> KeyChangesSurveyQuestions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>> KeyChangesSurveyQuestionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Create takes only the model, with no id or ifMatch, unlike PutSurveyQuestion.
        /// </summary>
        void PostSurveyQuestion (RalvoBexSurveyQuestion surveyQuestion);

        
        ApiResponse<Object> PostSurveyQuestionWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        
        /// <summary>
        /// Replace needs both the id and the full model. ifMatch is the only optional argument.
        /// </summary>
        void PutSurveyQuestion (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);

        
        ApiResponse<Object> PutSurveyQuestionWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// The asynchronous region mirrors the synchronous one operation for operation. Void
        /// operations become a plain Task, and value-returning ones become Task of the same type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionByIdAsync (string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionDelete>> DeletesSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionDelete>>> DeletesSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Because of its thirteen optional parameters, this call is easiest to read with named
        /// arguments, for example GetSurveyQuestionsAsync(limit: 50, surveyIdentifier: s).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestion>> GetSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestion>>> GetSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string questionCode = null, string _namespace = null, string surveyIdentifier = null, string surveySectionTitle = null, string questionFormDescriptor = null, string id = null, string questionText = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<RalvoBexSurveyQuestion> GetSurveyQuestionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestion>> GetSurveyQuestionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>> KeyChangesSurveyQuestionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyQuestionKeyChange>>> KeyChangesSurveyQuestionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Awaiting the returned Task yields no value. Use PostSurveyQuestionAsyncWithHttpInfo when
        /// the response itself is needed.
        /// </summary>
        System.Threading.Tasks.Task PostSurveyQuestionAsync (RalvoBexSurveyQuestion surveyQuestion);

        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionAsyncWithHttpInfo (RalvoBexSurveyQuestion surveyQuestion);
        
        System.Threading.Tasks.Task PutSurveyQuestionAsync (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionAsyncWithHttpInfo (string id, RalvoBexSurveyQuestion surveyQuestion, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
