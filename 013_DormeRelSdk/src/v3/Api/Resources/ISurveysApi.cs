/*
 * Declares the client-side calls for RalvoBexSurvey records: delete by id, list DeletedResource
 * entries, filtered list, fetch by id, create and replace. Each operation is declared as a
 * blocking call, a blocking WithHttpInfo call that returns ApiResponse, and the two matching Async
 * forms that return a Task, all with one shared parameter list. The interface extends IApiAccessor
 * and declares no state.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must provide all 24 members, and an edit to any parameter list has to be copied
    /// into the other three forms of that operation.
    /// </summary>
    public interface ISurveysApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required id and an optional ifMatch. It returns void, and its WithHttpInfo twin
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteSurveyById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes offset and limit as int? and the change-version range as long?, with an optional
        /// snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesSurveys(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveysWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// At sixteen parameters, this is the longest list call in these interfaces. int? filters
        /// such as schoolYear, educationOrganizationId, schoolId and numberAdministered sit between
        /// string filters, so named arguments are the dependable way to pass, for example,
        /// schoolYear: 2024 without counting positions. _namespace keeps its underscore because
        /// namespace is a keyword.
        /// </summary>
        List<RalvoBexSurvey> GetSurveys(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurvey>> GetSurveysWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier, both null by default, and returns one
        /// RalvoBexSurvey.
        /// </summary>
        RalvoBexSurvey GetSurveysById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurvey> GetSurveysByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch, unlike PutSurvey.
        /// </summary>
        void PostSurvey(RalvoBexSurvey survey);
        ApiResponse<Object> PostSurveyWithHttpInfo(RalvoBexSurvey survey);
        /// <summary>
        /// Takes the id, the replacement model and an optional ifMatch.
        /// </summary>
        void PutSurvey(string id, RalvoBexSurvey survey, string ifMatch = null);
        ApiResponse<Object> PutSurveyWithHttpInfo(string id, RalvoBexSurvey survey, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSurveyByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveysAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveysAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixteen filters keep the blocking order, so named arguments written for GetSurveys
        /// work unchanged in this form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurvey>> GetSurveysAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurvey>>> GetSurveysAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, int? schoolYear = null, int? educationOrganizationId = null, int? schoolId = null, string sessionName = null, string surveyCategoryDescriptor = null, string id = null, int? numberAdministered = null, string surveyTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurvey> GetSurveysByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurvey>> GetSurveysByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyAsync(RalvoBexSurvey survey);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyAsyncWithHttpInfo(RalvoBexSurvey survey);
        System.Threading.Tasks.Task PutSurveyAsync(string id, RalvoBexSurvey survey, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyAsyncWithHttpInfo(string id, RalvoBexSurvey survey, string ifMatch = null);
    }
}
