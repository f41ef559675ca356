/*
 * Declares the client contract for assessment score range learning standard records as six
 * operations: delete by id, list deletions, list records, fetch by id, create, and replace. Each
 * operation is offered as a blocking call, a blocking call returning an ApiResponse wrapper, and
 * Task-returning versions of both, all with identical parameter lists. The record listing carries
 * the most parameters in this file, and every one of its field filters is typed as string. Records
 * travel as RalvoBexAssessmentScoreRangeLearningStandard, while the deletion listing returns
 * DeletedResource items.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementation must supply the IApiAccessor members in addition to the twenty-four
    /// operations below.
    /// </summary>
    public interface IAssessmentScoreRangeLearningStandardsApi : IApiAccessor
    {
        /// <summary>
        /// A blocking delete with no return value. The string id is required, and ifMatch defaults
        /// to null when omitted.
        /// </summary>
        void DeleteAssessmentScoreRangeLearningStandardById (string id, string ifMatch = null);
        /// <summary>
        /// Because the plain delete returns void, the wrapped variant can only carry
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentScoreRangeLearningStandardByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Paging takes int? offset and limit, while the change-version window takes long? bounds.
        /// None of them is required, so a call with no arguments passes null for all five.
        /// </summary>
        List<DeletedResource> DeletesAssessmentScoreRangeLearningStandards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAssessmentScoreRangeLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fourteen optional parameters are declared, and the eight field filters (scoreRangeId
        /// through minimumScore) are all strings, including maximumScore and minimumScore, so
        /// numeric bounds must be passed as text. The filter _namespace has a leading underscore
        /// because namespace is a C# keyword. With so many same-typed strings, a positional call
        /// can bind a value to the wrong filter, so named arguments are the safer way to call this.
        /// </summary>
        List<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);

        /// <summary>
        /// The string id is required, and ifNoneMatch and snapshotIdentifier are optional. This id
        /// has the same string type as the id filter on the listing above.
        /// </summary>
        RalvoBexAssessmentScoreRangeLearningStandard GetAssessmentScoreRangeLearningStandardsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the record. The replace method below takes an id in addition to the
        /// record.
        /// </summary>
        void PostAssessmentScoreRangeLearningStandard (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);

        ApiResponse<Object> PostAssessmentScoreRangeLearningStandardWithHttpInfo (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);

        /// <summary>
        /// The id and the record are both required and ifMatch is optional, so a call that omits
        /// ifMatch still compiles.
        /// </summary>
        void PutAssessmentScoreRangeLearningStandard (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);

        ApiResponse<Object> PutAssessmentScoreRangeLearningStandardWithHttpInfo (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);

        /// <summary>
        /// The Task forms mirror the blocking ones one for one, in the same order from delete
        /// through replace.
        /// </summary>
        Task DeleteAssessmentScoreRangeLearningStandardByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteAssessmentScoreRangeLearningStandardByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAssessmentScoreRangeLearningStandardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the fourteen-parameter list of the blocking listing, so any added or reordered
        /// filter must be changed here and in both WithHttpInfo forms too.
        /// </summary>
        Task<List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessmentScoreRangeLearningStandard>>> GetAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAssessmentScoreRangeLearningStandardAsync (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);

        Task<ApiResponse<Object>> PostAssessmentScoreRangeLearningStandardAsyncWithHttpInfo (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        Task PutAssessmentScoreRangeLearningStandardAsync (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);

        Task<ApiResponse<Object>> PutAssessmentScoreRangeLearningStandardAsyncWithHttpInfo (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
    }
}
