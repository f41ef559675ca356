/*
 * Declares the operations a client object must offer for survey question response resources:
 * delete by id, list deleted entries, query with filters, fetch by id, create and update. There
 * are six operations, each in four shapes: a synchronous call with a plain result, a synchronous
 * WithHttpInfo call with an ApiResponse result, and asynchronous Task versions of both.
 * Implementers also take on the members of IApiAccessor.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface ISurveyQuestionResponsesApi : IApiAccessor
    {
        /// <summary>
        /// A string id must be passed; ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteSurveyQuestionResponseById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyQuestionResponseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Nullable offset, limit and change-version arguments let a caller set only some of them,
        /// for example limit: 50 alone, with the rest staying null.
        /// </summary>
        List<DeletedResource> DeletesSurveyQuestionResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        ApiResponse<List<DeletedResource>> DeletesSurveyQuestionResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        /// <summary>
        /// The filters include a free-text comment string and a bool? noResponse. noResponse has
        /// three states: null when omitted, plus explicit true and false, so passing false is not
        /// the same as leaving it out. The _namespace parameter carries its underscore because
        /// namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier=null);
        /// <summary>
        /// The id is required; ifNoneMatch and snapshotIdentifier are optional and arrive as null
        /// when omitted.
        /// </summary>
        RalvoBexSurveyQuestionResponse GetSurveyQuestionResponsesById (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        /// <summary>
        /// Create passes only the response model, with no id argument, unlike update below.
        /// </summary>
        void PostSurveyQuestionResponse (RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        ApiResponse<Object> PostSurveyQuestionResponseWithHttpInfo (RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        /// <summary>
        /// Update takes the id and the model together, plus an optional ifMatch.
        /// </summary>
        void PutSurveyQuestionResponse (string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveyQuestionResponseWithHttpInfo (string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        /// <summary>
        /// The asynchronous members keep the same parameter lists and defaults as their synchronous
        /// twins. Task replaces void, and Task&lt;T&gt; replaces each typed result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyQuestionResponseByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyQuestionResponseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyQuestionResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyQuestionResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyQuestionResponse>>> GetSurveyQuestionResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string questionCode = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string comment = null, string id = null, bool? noResponse = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexSurveyQuestionResponse> GetSurveyQuestionResponsesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyQuestionResponse>> GetSurveyQuestionResponsesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostSurveyQuestionResponseAsync (RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyQuestionResponseAsyncWithHttpInfo (RalvoBexSurveyQuestionResponse surveyQuestionResponse);
        System.Threading.Tasks.Task PutSurveyQuestionResponseAsync (string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyQuestionResponseAsyncWithHttpInfo (string id, RalvoBexSurveyQuestionResponse surveyQuestionResponse, string ifMatch = null);
    }
}
