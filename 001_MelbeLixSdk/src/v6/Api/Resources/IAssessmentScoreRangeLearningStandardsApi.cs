/*
 * Declares the operations available on assessment score range learning standard resources. There
 * are seven operations: delete by id, list deletion records, filtered list, read by id, list key
 * changes, post and put. Each operation appears four times, as a plain call and a WithHttpInfo
 * call, and each of those in a synchronous and a Task-returning form, so the interface has
 * twenty-eight members. The plain calls return the payload type or nothing. The WithHttpInfo calls
 * wrap the same payload type in ApiResponse and use Object where the plain call is void.
 * Implementers must also satisfy IApiAccessor, which the interface extends.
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
    public interface IAssessmentScoreRangeLearningStandardsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id string has no default, so every call must supply it. ifMatch defaults to null and
        /// may be left out. The void return gives a caller of this form no response object to
        /// inspect.
        /// </summary>
        void DeleteAssessmentScoreRangeLearningStandardById (string id, string ifMatch = null);
        /// <summary>
        /// Takes exactly the same arguments as the void delete above. Use this form when the caller
        /// needs the ApiResponse wrapper; its type argument is Object because the delete has no
        /// typed payload.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentScoreRangeLearningStandardByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null, so a call with no arguments compiles.
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so a
        /// version number beyond the int range can still be passed. The elements are
        /// TrackedChanges...Delete records, not the resource model.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete> DeletesAssessmentScoreRangeLearningStandards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as the plain deletion listing, one for one. The list
        /// inside ApiResponse has the same element type as the plain form's return, so switching
        /// between the two needs no change to element handling.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>> DeletesAssessmentScoreRangeLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The first five of its fourteen optional parameters match the deletion and key-change
        /// listings, and the last is snapshotIdentifier. The eight in between are resource filters,
        /// all typed as string, including maximumScore and minimumScore, which are not numeric
        /// here. The leading underscore in _namespace is needed because namespace is a C# keyword.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same fourteen parameters in the same order as the plain list call, so named
        /// arguments written for one compile against the other.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list. id is required, while ifNoneMatch and
        /// snapshotIdentifier default to null. This read takes ifNoneMatch, whereas delete and put
        /// take ifMatch.
        /// </summary>
        RalvoBexAssessmentScoreRangeLearningStandard GetAssessmentScoreRangeLearningStandardsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as the deletion listing and differs only in its element
        /// type, the KeyChange record.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange> KeyChangesAssessmentScoreRangeLearningStandards (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>> KeyChangesAssessmentScoreRangeLearningStandardsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument; there is no separate id and no ifMatch, unlike Put
        /// below.
        /// </summary>
        void PostAssessmentScoreRangeLearningStandard (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        ApiResponse<Object> PostAssessmentScoreRangeLearningStandardWithHttpInfo (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        /// <summary>
        /// The id is passed apart from the model body and comes first. ifMatch is last and
        /// optional, so a positional caller must supply id and model before it.
        /// </summary>
        void PutAssessmentScoreRangeLearningStandard (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        ApiResponse<Object> PutAssessmentScoreRangeLearningStandardWithHttpInfo (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member repeats a synchronous one with identical parameters and
        /// defaults. Void forms become a plain Task, and value-returning forms become a Task of the
        /// same type. None of these signatures accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentScoreRangeLearningStandardByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentScoreRangeLearningStandardByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>> DeletesAssessmentScoreRangeLearningStandardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardDelete>>> DeletesAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the fourteen-parameter list query as a Task; awaiting it yields the same list
        /// type that the synchronous form returns directly.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAssessmentScoreRangeLearningStandard>>> GetAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string scoreRangeId = null, string assessmentIdentifier = null, string _namespace = null, string identificationCode = null, string assessmentReportingMethodDescriptor = null, string id = null, string maximumScore = null, string minimumScore = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentScoreRangeLearningStandard> GetAssessmentScoreRangeLearningStandardsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentScoreRangeLearningStandard>> GetAssessmentScoreRangeLearningStandardsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>> KeyChangesAssessmentScoreRangeLearningStandardsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexAssessmentScoreRangeLearningStandardKeyChange>>> KeyChangesAssessmentScoreRangeLearningStandardsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As with the synchronous Post, the model is the only argument.
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentScoreRangeLearningStandardAsync (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentScoreRangeLearningStandardAsyncWithHttpInfo (RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard);
        /// <summary>
        /// Keeps the synchronous Put's order: id, then model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutAssessmentScoreRangeLearningStandardAsync (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentScoreRangeLearningStandardAsyncWithHttpInfo (string id, RalvoBexAssessmentScoreRangeLearningStandard assessmentScoreRangeLearningStandard, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
