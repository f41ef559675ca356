/*
 * Declares the client contract for survey resources: delete by id, list deletions, list, get by
 * id, list key changes, create and replace. Each comes in plain, WithHttpInfo, Async and
 * AsyncWithHttpInfo forms, for 28 members. Its list call takes the widest filter set of the three
 * survey contracts, mixing string and int? filters. Async twins keep the parameter lists and
 * defaults of their synchronous counterparts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so implementers owe that contract in addition to every member declared
    /// here.
    /// </summary>
    public interface ISurveysApi : IApiAccessor
    {
        /// <summary>
        /// The id must be given, and ifMatch is null unless passed. DeleteSurveyByIdWithHttpInfo
        /// performs the same call and returns an ApiResponse&lt;Object&gt; instead of nothing.
        /// </summary>
        void DeleteSurveyById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters default to null. The element type is
        /// TrackedChangesRalvoBexSurveyDelete, not RalvoBexSurvey.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyDelete> DeletesSurveys(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyDelete>> DeletesSurveysWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes sixteen optional parameters. Besides offset and limit, four more are int?:
        /// schoolYear, educationOrganizationId, schoolId and numberAdministered. A positional call
        /// can therefore put a school id in the school year slot without a compile error, and an
        /// int also converts implicitly to the long? version slots. GetSurveys(0, 25) sets offset 0
        /// and limit 25 and leaves the other fourteen null. Any filter beyond that paging pair is
        /// clearer as a named argument.
        /// </summary>
        List<RalvoBexSurvey> GetSurveys(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurvey>> GetSurveysWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required, and it comes first. ifNoneMatch and snapshotIdentifier follow it,
        /// both defaulting to null.
        /// </summary>
        RalvoBexSurvey GetSurveysById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurvey> GetSurveysByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters in the same order as DeletesSurveys, so shared paging
        /// arguments pass to either call unchanged.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyKeyChange> KeyChangesSurveys(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyKeyChange>> KeyChangesSurveysWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the body only, with no id or ifMatch, in contrast to PutSurvey.
        /// </summary>
        void PostSurvey(RalvoBexSurvey survey);
        ApiResponse<Object> PostSurveyWithHttpInfo(RalvoBexSurvey survey);
        /// <summary>
        /// Takes the id apart from the body, plus an ifMatch that defaults to null.
        /// </summary>
        void PutSurvey(string id, RalvoBexSurvey survey, string ifMatch = null);
        ApiResponse<Object> PutSurveyWithHttpInfo(string id, RalvoBexSurvey survey, string ifMatch = null);
        /// <summary>
        /// Each async member keeps the parameters and defaults of its synchronous twin, returning
        /// Task for void and Task&lt;T&gt; for T. None of them takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyDelete>> DeletesSurveysAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyDelete>>> DeletesSurveysAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same sixteen parameters and defaults as GetSurveys, so named arguments written
        /// for one carry over to the other unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurvey>> GetSurveysAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurvey>>> GetSurveysAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurvey> GetSurveysByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurvey>> GetSurveysByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyKeyChange>> KeyChangesSurveysAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyKeyChange>>> KeyChangesSurveysAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyAsync(RalvoBexSurvey survey);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyAsyncWithHttpInfo(RalvoBexSurvey survey);
        System.Threading.Tasks.Task PutSurveyAsync(string id, RalvoBexSurvey survey, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyAsyncWithHttpInfo(string id, RalvoBexSurvey survey, string ifMatch = null);
    }
}
