/*
 * Declares seven operations on assessment resources: delete by id, list deletion records, filtered
 * list, read by id, list key changes, post and put. Each comes in four forms, plain or
 * WithHttpInfo and synchronous or Task-returning, for twenty-eight members in all. The
 * WithHttpInfo forms return ApiResponse around the plain form's type, with Object used where the
 * plain form is void. The layout matches IAssessmentScoreRangeLearningStandardsApi and
 * IBalanceSheetDimensionsApi; only the model types and the query's filter list differ. Extending
 * IApiAccessor obliges implementers to provide that interface's members as well.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAssessmentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required id and an optional ifMatch, the same pair Put takes around its model.
        /// The void return leaves nothing to inspect.
        /// </summary>
        void DeleteAssessmentById (string id, string ifMatch = null);
        /// <summary>
        /// Takes identical arguments to DeleteAssessmentById. The Object type argument reflects
        /// that the delete has no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Delete records come back as TrackedChangesRalvoBexAssessmentDelete, not
        /// RalvoBexAssessment. Only paging, change-version bounds, totalCount and snapshotIdentifier
        /// narrow the request.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentDelete> DeletesAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same deletion-record list wrapped in ApiResponse and takes the identical six
        /// nullable parameters.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentDelete>> DeletesAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has nineteen optional parameters: the shared five, then fourteen more ending with
        /// snapshotIdentifier. Unlike the score range query, several filters are typed.
        /// educationOrganizationId and assessmentVersion are int?, adaptiveAssessment is bool?,
        /// maxRawScore is double? and revisionDate is DateTime?, so callers pass values of those
        /// types rather than strings.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAssessment> GetAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same nineteen parameters in the same order as GetAssessments.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexAssessment>> GetAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// A single-record read that returns one RalvoBexAssessment. It takes ifNoneMatch rather
        /// than the ifMatch used by delete and put. It also accepts snapshotIdentifier, which
        /// delete and put do not.
        /// </summary>
        RalvoBexAssessment GetAssessmentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessment> GetAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// A key-change listing with the same six parameters as DeletesAssessments. Only the
        /// element type, TrackedChangesRalvoBexAssessmentKeyChange, differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentKeyChange> KeyChangesAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentKeyChange>> KeyChangesAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the sole argument and has no default; there is no id or ifMatch parameter.
        /// </summary>
        void PostAssessment (RalvoBexAssessment assessment);
        ApiResponse<Object> PostAssessmentWithHttpInfo (RalvoBexAssessment assessment);
        /// <summary>
        /// The id is given separately from the model and precedes it. ifMatch comes last and is
        /// optional.
        /// </summary>
        void PutAssessment (string id, RalvoBexAssessment assessment, string ifMatch = null);
        ApiResponse<Object> PutAssessmentWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members repeat the synchronous ones parameter for parameter. Void
        /// methods return Task, and the rest return a Task of the synchronous return type. No
        /// signature here takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentDelete>> DeletesAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentDelete>>> DeletesAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task-returning form of the nineteen-parameter query. The typed filters keep the same
        /// nullable types as in GetAssessments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAssessment>> GetAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAssessment>>> GetAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields one RalvoBexAssessment, with the same required id and optional
        /// ifNoneMatch and snapshotIdentifier as the synchronous read.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAssessment> GetAssessmentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessment>> GetAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentKeyChange>> KeyChangesAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentKeyChange>>> KeyChangesAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, like PostAssessment.
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentAsync (RalvoBexAssessment assessment);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentAsyncWithHttpInfo (RalvoBexAssessment assessment);
        /// <summary>
        /// Keeps the synchronous order: id, then model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutAssessmentAsync (string id, RalvoBexAssessment assessment, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentAsyncWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
