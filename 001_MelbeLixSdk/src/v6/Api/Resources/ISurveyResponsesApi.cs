/*
 * Declares the contract for RalvoBexSurveyResponse records: fourteen synchronous methods and
 * fourteen asynchronous mirrors. They form groups of four per operation: plain, WithHttpInfo,
 * Async and AsyncWithHttpInfo. Where a plain form returns the payload or nothing, its WithHttpInfo
 * twin returns ApiResponse<T> over the same type, or ApiResponse<Object> for void. The list calls
 * open with the same offset, limit, change-version and totalCount block and close with
 * snapshotIdentifier.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. Any signature change here has to be repeated in
    /// all four forms of the operation and in every implementing class.
    /// </summary>
    public interface ISurveyResponsesApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. The null default for ifMatch is bound at compile time from the
        /// interface, so an implementation's own default never applies to calls made through this
        /// type.
        /// </summary>
        void DeleteSurveyResponseById (string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSurveyResponseByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Nullable value types let null mean "not given", apart from 0 or false. The interface
        /// itself checks neither the range of limit nor whether minChangeVersion exceeds
        /// maxChangeVersion.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseDelete> DeletesSurveyResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the longest list here, eighteen parameters. After the shared five come nine strings,
        /// then DateTime? responseDate and int? responseTime, then snapshotIdentifier. Since the
        /// types alone cannot stop a value landing in the wrong string slot, callers are better
        /// served by named arguments. The interface fixes no time zone or format for responseDate.
        /// </summary>
        List<RalvoBexSurveyResponse> GetSurveyResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveyResponse>> GetSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields a single RalvoBexSurveyResponse. ifNoneMatch and snapshotIdentifier are optional
        /// and default to null.
        /// </summary>
        RalvoBexSurveyResponse GetSurveyResponsesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveyResponse> GetSurveyResponsesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameters as DeletesSurveyResponses; the lists differ only by element type,
        /// KeyChange versus Delete.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseKeyChange> KeyChangesSurveyResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only argument, with no id or ifMatch, unlike PutSurveyResponse.
        /// </summary>
        void PostSurveyResponse (RalvoBexSurveyResponse surveyResponse);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSurveyResponseWithHttpInfo (RalvoBexSurveyResponse surveyResponse);
        /// <summary>
        /// ifMatch sits last because C# forbids a required parameter after an optional one.
        /// </summary>
        void PutSurveyResponse (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSurveyResponseWithHttpInfo (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous forms copy the synchronous parameter lists and null defaults exactly,
        /// returning Task or Task&lt;T&gt;. No CancellationToken is accepted anywhere in this
        /// region.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSurveyResponseByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>>> DeletesSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the eighteen-parameter order of GetSurveyResponses, so the same named or
        /// positional call compiles against either form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponse>> GetSurveyResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveyResponse>>> GetSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponse> GetSurveyResponsesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveyResponse>> GetSurveyResponsesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>>> KeyChangesSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseAsync (RalvoBexSurveyResponse surveyResponse);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSurveyResponseAsyncWithHttpInfo (RalvoBexSurveyResponse surveyResponse);
        /// <summary>
        /// Completes with no value, while the AsyncWithHttpInfo form on the next line yields
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutSurveyResponseAsync (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSurveyResponseAsyncWithHttpInfo (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
