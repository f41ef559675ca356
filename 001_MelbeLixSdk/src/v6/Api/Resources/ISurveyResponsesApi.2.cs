/*
 * Declares the client contract for survey response records. It offers deleting one record by id,
 * listing tracked deletes and key changes, reading many or one, creating, and replacing. Each of
 * the seven operations comes as a blocking and a Task-returning call, each in a plain form and an
 * ApiResponse-wrapped WithHttpInfo form, for 28 members with matching parameter lists. The
 * collection read has by far the longest filter list of the operations here.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementation must provide all 28 members along with IApiAccessor's. Defaults declared
    /// here govern only calls made through the interface type.
    /// </summary>
    public interface ISurveyResponsesApi : IApiAccessor
    {
        /// <summary>
        /// The void result here pairs with ApiResponse&lt;Object&gt; in the WithHttpInfo form. Both
        /// take a required id and an ifMatch that defaults to null.
        /// </summary>
        void DeleteSurveyResponseById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyResponseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes offset, limit, minChangeVersion, maxChangeVersion, totalCount and
        /// snapshotIdentifier, in that order. KeyChanges uses the same order.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseDelete> DeletesSurveyResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes eighteen parameters: the five shared paging and version ones, ten string filters,
        /// responseDate as DateTime?, responseTime as int?, and snapshotIdentifier. To filter by
        /// studentUniqueId alone, a positional call would need nulls for the ten parameters before
        /// it. A named argument such as studentUniqueId: value avoids that and survives any later
        /// reordering. _namespace is underscored because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSurveyResponse> GetSurveyResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyResponse>> GetSurveyResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record; ifNoneMatch and snapshotIdentifier are both optional.
        /// </summary>
        RalvoBexSurveyResponse GetSurveyResponsesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyResponse> GetSurveyResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the Deletes parameter list but returns TrackedChanges items of the KeyChange
        /// type.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseKeyChange> KeyChangesSurveyResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the RalvoBexSurveyResponse body. Replacement below also needs the id
        /// first and an optional ifMatch last.
        /// </summary>
        void PostSurveyResponse(RalvoBexSurveyResponse surveyResponse);
        ApiResponse<Object> PostSurveyResponseWithHttpInfo(RalvoBexSurveyResponse surveyResponse);
        void PutSurveyResponse(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseWithHttpInfo(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        /// <summary>
        /// The Task-returning members follow the blocking ones one for one. Each keeps the same
        /// parameters and defaults, inserts Async before any WithHttpInfo suffix, and replaces void
        /// with Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseDelete>> DeletesSurveyResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseDelete>>> DeletesSurveyResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponse>> GetSurveyResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponse>>> GetSurveyResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveyResponseIdentifier = null, string _namespace = null, string surveyIdentifier = null, string parentUniqueId = null, string staffUniqueId = null, string studentUniqueId = null, string electronicMailAddress = null, string fullName = null, string id = null, string location = null, DateTime? responseDate = null, int? responseTime = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponse> GetSurveyResponsesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponse>> GetSurveyResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseKeyChange>> KeyChangesSurveyResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseKeyChange>>> KeyChangesSurveyResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseAsync(RalvoBexSurveyResponse surveyResponse);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseAsyncWithHttpInfo(RalvoBexSurveyResponse surveyResponse);
        System.Threading.Tasks.Task PutSurveyResponseAsync(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseAsyncWithHttpInfo(string id, RalvoBexSurveyResponse surveyResponse, string ifMatch = null);
    }
}
