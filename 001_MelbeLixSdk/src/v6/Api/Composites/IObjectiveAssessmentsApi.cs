/*
 * Declares the client contract for one resource collection. It offers delete, get and put of a
 * single item by string id, create by post, a filtered and paged list, and two change-tracking
 * lists of deletes and key changes. Every operation comes in four shapes with the same parameters:
 * a blocking call, a WithHttpInfo call that wraps the result in ApiResponse, and Task-returning
 * Async and AsyncWithHttpInfo twins. Model types resolve through the Models alias to
 * MelbeLix.Sdk.v6.Models.Composites. An implementing class must supply all 28 members plus those
 * inherited from IApiAccessor, so a changed signature must be repeated in all four shapes and in
 * every implementation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using Models = MelbeLix.Sdk.v6.Models;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IObjectiveAssessmentsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required, while ifMatch may be omitted; the void return hands the
        /// caller nothing back.
        /// </summary>
        void DeleteObjectiveAssessmentById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse is typed with object because the operation has no model to return, so only
        /// the wrapper itself carries anything to the caller.
        /// </summary>
        ApiResponse<object> DeleteObjectiveAssessmentByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteObjectiveAssessmentByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteObjectiveAssessmentByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// offset and limit are both int?, and minChangeVersion and maxChangeVersion are both
        /// long?. If either pair were swapped in a declaration, positional callers would still
        /// compile and would silently exchange the two values, so keep the order identical across
        /// all four forms.
        /// </summary>
        List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentDelete> DeletesObjectiveAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The change-version bounds are long? rather than int?, so a value such as 3000000000,
        /// above the int maximum of 2147483647, can be passed without overflow.
        /// </summary>
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentDelete>> DeletesObjectiveAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentDelete>> DeletesObjectiveAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentDelete>>> DeletesObjectiveAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All sixteen arguments are nullable and default to null. An omitted numeric filter
        /// therefore stays distinguishable from an explicit 0 or 0.0.
        /// </summary>
        List<Models.Composites.RalvoBexObjectiveAssessment> GetObjectiveAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, string snapshotIdentifier = null);
        /// <summary>
        /// _namespace carries a leading underscore because namespace is a reserved C# keyword. A
        /// caller using named arguments must write _namespace: rather than namespace:.
        /// </summary>
        ApiResponse<List<Models.Composites.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.RalvoBexObjectiveAssessment>>> GetObjectiveAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string parentIdentificationCode = null, string academicSubjectDescriptor = null, string description = null, string id = null, double? maxRawScore = null, string nomenclature = null, double? percentOfAssessment = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one item by its string id; ifNoneMatch and snapshotIdentifier are optional, so a
        /// call with the id alone compiles.
        /// </summary>
        Models.Composites.RalvoBexObjectiveAssessment GetObjectiveAssessmentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Composites.RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Composites.RalvoBexObjectiveAssessment> GetObjectiveAssessmentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<Models.Composites.RalvoBexObjectiveAssessment>> GetObjectiveAssessmentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentKeyChange> KeyChangesObjectiveAssessments(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>> KeyChangesObjectiveAssessmentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>> KeyChangesObjectiveAssessmentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<Models.Composites.TrackedChangesRalvoBexObjectiveAssessmentKeyChange>>> KeyChangesObjectiveAssessmentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch parameter, unlike
        /// PutObjectiveAssessment below.
        /// </summary>
        void PostObjectiveAssessment(Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment);
        ApiResponse<object> PostObjectiveAssessmentWithHttpInfo(Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment);
        System.Threading.Tasks.Task PostObjectiveAssessmentAsync(Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment);

        System.Threading.Tasks.Task<ApiResponse<object>> PostObjectiveAssessmentAsyncWithHttpInfo(Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment);
        /// <summary>
        /// The id is passed separately from the model and comes first; ifMatch is last and
        /// optional, in the same position as in the delete-by-id signature.
        /// </summary>
        void PutObjectiveAssessment(string id, Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        ApiResponse<object> PutObjectiveAssessmentWithHttpInfo(string id, Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
        System.Threading.Tasks.Task PutObjectiveAssessmentAsync(string id, Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);

        /// <summary>
        /// As with every Async form here, the returned Task must be awaited or otherwise observed
        /// for the caller to see completion or an exception.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutObjectiveAssessmentAsyncWithHttpInfo(string id, Models.Composites.RalvoBexObjectiveAssessment objectiveAssessment, string ifMatch = null);
    }
}
