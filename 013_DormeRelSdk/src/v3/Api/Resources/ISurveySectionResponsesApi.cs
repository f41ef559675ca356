/*
 * Declares the client-side calls for RalvoBexSurveySectionResponse records: delete by id, list
 * DeletedResource entries, list with filters, fetch by id, create and replace. The six operations
 * each come in blocking, blocking WithHttpInfo, Async and AsyncWithHttpInfo forms, and all four
 * forms share one parameter list. The interface extends IApiAccessor and holds no state of its
 * own.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// All 24 members must be implemented. The WithHttpInfo forms are the only ones that return an
    /// ApiResponse wrapper around their result.
    /// </summary>
    public interface ISurveySectionResponsesApi : IApiAccessor
    {
        /// <summary>
        /// The id is required, and ifMatch defaults to null. The call returns nothing, so a caller
        /// that needs to inspect the outcome should use the WithHttpInfo form below.
        /// </summary>
        void DeleteSurveySectionResponseById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionResponseByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The delete listing takes no totalCount and no record filters, only offset, limit, the
        /// long? change-version range and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesSurveySectionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveySectionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// sectionRating is a double?, so it is the only floating-point filter in this call. Its
        /// position after id differs from the association calls, so a positional call such as
        /// GetSurveySectionResponses(0, 25, null, null, true, "ns") binds "ns" to _namespace here,
        /// while the same call binds it to staffUniqueId on the association interface.
        /// </summary>
        List<RalvoBexSurveySectionResponse> GetSurveySectionResponses(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier, both null unless given. It returns the model
        /// directly, and the WithHttpInfo form returns it wrapped in ApiResponse.
        /// </summary>
        RalvoBexSurveySectionResponse GetSurveySectionResponsesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSurveySectionResponse(RalvoBexSurveySectionResponse surveySectionResponse);
        ApiResponse<Object> PostSurveySectionResponseWithHttpInfo(RalvoBexSurveySectionResponse surveySectionResponse);
        /// <summary>
        /// Takes the id and the model as separate arguments, plus an optional ifMatch. Post takes
        /// only the model.
        /// </summary>
        void PutSurveySectionResponse(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionResponseWithHttpInfo(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        /// <summary>
        /// The Async forms mirror the blocking ones in order and parameters, and each void result
        /// becomes a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionResponseByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveySectionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveySectionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same twelve parameters as GetSurveySectionResponses, with sectionRating
        /// still a double? in eleventh place.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponse>>> GetSurveySectionResponsesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, double? sectionRating = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySectionResponse> GetSurveySectionResponsesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponse>> GetSurveySectionResponsesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionResponseAsync(RalvoBexSurveySectionResponse surveySectionResponse);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseAsyncWithHttpInfo(RalvoBexSurveySectionResponse surveySectionResponse);
        System.Threading.Tasks.Task PutSurveySectionResponseAsync(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponse surveySectionResponse, string ifMatch = null);
    }
}
