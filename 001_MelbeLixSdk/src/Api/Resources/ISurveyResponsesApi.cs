/*
 * Declares the client contract for survey-response resources through eight operations: delete by
 * id, list deletions, list, get by id, partitions, list key changes, create and update. Every
 * operation has a synchronous payload-only form, a synchronous form that wraps the result in
 * ApiResponse, and the two matching Task-based forms, all with identical parameter lists. The list
 * and partitions methods take a much wider set of filters than the other operations, so the order
 * of those parameters matters to any caller that passes them by position.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must satisfy that contract as well. Callers
    /// depending on this interface can be given any implementation, including a test double.
    /// </summary>
    public interface ISurveyResponsesApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires only id; ifMatch defaults to null. The void return hides the response, which
        /// only the WithHttpInfo form exposes.
        /// </summary>
        void DeleteSurveyResponseById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps the result as ApiResponse&lt;Object&gt; because no model type is declared for it.
        /// </summary>
        ApiResponse<Object> DeleteSurveyResponseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Each paging, version and flag argument is nullable with a null default, so leaving one
        /// out is distinct from passing 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseDelete> DeletesSurveyResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers offset/limit and pageToken/pageSize paging side by side, and the signature allows
        /// both at once. After totalCount come twelve optional filters, including contactUniqueId,
        /// staffUniqueId and studentUniqueId, then useSnapshot. Many adjacent string parameters
        /// share a type, so a positional call that skips or swaps one still compiles and filters on
        /// the wrong field; named arguments avoid this. Inserting a parameter mid-list shifts every
        /// positional caller. _namespace carries the underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSurveyResponse> GetSurveyResponses (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSurveyResponse>> GetSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        /// <summary>
        /// Requires id; ifNoneMatch and useSnapshot default to null.
        /// </summary>
        RalvoBexSurveyResponse GetSurveyResponsesById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSurveyResponse> GetSurveyResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number, the change-version range, the same twelve filters as the list method and
        /// useSnapshot. It drops offset, limit, pageToken, pageSize and totalCount, and returns
        /// InlineResponse200 instead of a list.
        /// </summary>
        InlineResponse200 GetSurveyResponsesPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSurveyResponsesPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares its exact parameter list with the deletion listing, so the same paging and
        /// version values can drive both.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseKeyChange> KeyChangesSurveyResponses (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes the body alone with no id argument.
        /// </summary>
        void PostSurveyResponse (RalvoBexSurveyResponse surveyResponse);
        ApiResponse<Object> PostSurveyResponseWithHttpInfo(RalvoBexSurveyResponse surveyResponse);
        /// <summary>
        /// Update takes id apart from the body, and nothing in the signature ties the two together;
        /// ifMatch is optional.
        /// </summary>
        void PutSurveyResponse (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseWithHttpInfo(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The plain Task returned by delete, create and update carries no value, mirroring the
        /// void synchronous forms.
        /// </summary>
        Task DeleteSurveyResponseByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSurveyResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>>> DeletesSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Defaults on an interface member apply only to calls made through the interface type.
        /// Calls through the implementing class use that class's own defaults, so each of these
        /// long default lists must be kept equal in both places.
        /// </summary>
        Task<List<RalvoBexSurveyResponse>> GetSurveyResponsesAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSurveyResponse>>> GetSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        Task<RalvoBexSurveyResponse> GetSurveyResponsesByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSurveyResponse>> GetSurveyResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the synchronous partitions call argument for argument, including the DateTime?
        /// responseDate and int? responseTime filters.
        /// </summary>
        Task<InlineResponse200> GetSurveyResponsesPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSurveyResponsesPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string contactUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>>> KeyChangesSurveyResponsesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostSurveyResponseAsync (RalvoBexSurveyResponse surveyResponse);
        Task<ApiResponse<Object>> PostSurveyResponseAsyncWithHttpInfo(RalvoBexSurveyResponse surveyResponse);
        Task PutSurveyResponseAsync (string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        Task<ApiResponse<Object>> PutSurveyResponseAsyncWithHttpInfo(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
