/*
 * Declares the client contract for evaluation delay reason descriptors, with the same seven
 * operations as the other descriptor interfaces: delete by id, list deletions, list, get by id,
 * list key changes, create and update. Each operation appears four times, combining a synchronous
 * or Task-returning form with either the bare result or an ApiResponse from the WithHttpInfo form.
 * The list calls share one set of optional paging and change-version filters, and
 * single-descriptor calls take a string id. Parameter order and default values are compiled into
 * each caller, so changing them means those callers must be rebuilt.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEvaluationDelayReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The method names use the short form EvaluationDelayReason, while every model type uses
        /// the longer RalvoBexXSpecialEducationEligibility prefix. Search by either form when
        /// refactoring. The id is a string and ifMatch defaults to null.
        /// </summary>
        void DeleteEvaluationDelayReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; instead of void; its parameters match the delete above
        /// one for one.
        /// </summary>
        ApiResponse<object> DeleteEvaluationDelayReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion entries, not descriptors; the six filters are all optional and come in
        /// the same order as in KeyChangesEvaluationDelayReasonDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete> DeletesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? evaluationDelayReasonDescriptorId as the sixth filter, between totalCount
        /// and snapshotIdentifier; this numeric id is separate from the string id used by the by-id
        /// calls.
        /// </summary>
        List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one descriptor by string id; ifNoneMatch and snapshotIdentifier are both optional
        /// strings, so passing them by position in the wrong order still compiles.
        /// </summary>
        RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor GetEvaluationDelayReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change entries have their own TrackedChanges KeyChange type; the filter list is the
        /// same as for deletions, with no descriptor id filter.
        /// </summary>
        List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange> KeyChangesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, and the plain form returns void, so a caller that needs the
        /// response must use the WithHttpInfo form below.
        /// </summary>
        void PostEvaluationDelayReasonDescriptor(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
        ApiResponse<object> PostEvaluationDelayReasonDescriptorWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
        /// <summary>
        /// Update takes the string id first, then the model, then the optional ifMatch; because id
        /// and ifMatch are both strings, swapping them by position compiles without error.
        /// </summary>
        void PutEvaluationDelayReasonDescriptor(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
        ApiResponse<object> PutEvaluationDelayReasonDescriptorWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members below repeat the synchronous ones with identical parameters and
        /// defaults, named with Async before WithHttpInfo.
        /// </summary>
        Task DeleteEvaluationDelayReasonDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The asynchronous deletion list takes the same six filters and yields the same entry type
        /// as DeletesEvaluationDelayReasonDescriptors, once the Task completes.
        /// </summary>
        Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>>> DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps evaluationDelayReasonDescriptorId in sixth position, as in the synchronous list
        /// call.
        /// </summary>
        Task<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>>> GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the single descriptor through a Task; ifNoneMatch and snapshotIdentifier keep
        /// the same order as in the synchronous form.
        /// </summary>
        Task<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous key-change list shares the deletion list's filters and has no
        /// descriptor id filter.
        /// </summary>
        Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>>> KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The asynchronous create returns a bare Task, while its WithHttpInfo twin yields
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PostEvaluationDelayReasonDescriptorAsync(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
        Task<ApiResponse<object>> PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor);
        /// <summary>
        /// The asynchronous update keeps the id, model, ifMatch order of
        /// PutEvaluationDelayReasonDescriptor.
        /// </summary>
        Task PutEvaluationDelayReasonDescriptorAsync(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
