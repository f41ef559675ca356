/*
 * Declares the client-side calls for RalvoBexSurveySection records: delete by id, list
 * DeletedResource entries, filtered list, fetch by id, create and replace. Each operation has a
 * blocking form, a WithHttpInfo form that returns ApiResponse, and two Task-returning Async
 * counterparts that match them argument for argument. It holds no state and extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementation owes 24 members. Keeping each set of four forms aligned lets a caller
    /// change the call style without reordering arguments.
    /// </summary>
    public interface ISurveySectionsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional. The void return leaves the response wrapper
        /// to the WithHttpInfo form.
        /// </summary>
        void DeleteSurveySectionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, and the change-version bounds are long?. All five parameters
        /// default to null.
        /// </summary>
        List<DeletedResource> DeletesSurveySections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveySectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// With ten parameters, this list call takes the fewest filters of the survey interfaces.
        /// surveySectionTitle comes before _namespace here, so GetSurveySections(0, 25, null, null,
        /// true, "Intro") binds "Intro" to surveySectionTitle, whereas the same position is
        /// _namespace on the section response interface.
        /// </summary>
        List<RalvoBexSurveySection> GetSurveySections(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySection>> GetSurveySectionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier, both optional. The return is a single
        /// RalvoBexSurveySection.
        /// </summary>
        RalvoBexSurveySection GetSurveySectionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySection> GetSurveySectionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSurveySection(RalvoBexSurveySection surveySection);
        ApiResponse<Object> PostSurveySectionWithHttpInfo(RalvoBexSurveySection surveySection);
        /// <summary>
        /// Replaces a record by id with the given model. ifMatch defaults to null.
        /// </summary>
        void PutSurveySection(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionWithHttpInfo(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        /// <summary>
        /// The remaining members are Async copies of the operations above, where Task replaces void
        /// and Task&lt;T&gt; wraps other results.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveySectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveySectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same parameter order as the blocking list call, surveySectionTitle sixth
        /// included.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveySection>> GetSurveySectionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySection>>> GetSurveySectionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string surveySectionTitle = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySection> GetSurveySectionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySection>> GetSurveySectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionAsync(RalvoBexSurveySection surveySection);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionAsyncWithHttpInfo(RalvoBexSurveySection surveySection);
        System.Threading.Tasks.Task PutSurveySectionAsync(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionAsyncWithHttpInfo(string id, RalvoBexSurveySection surveySection, string ifMatch = null);
    }
}
