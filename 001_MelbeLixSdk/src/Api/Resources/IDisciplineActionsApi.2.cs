/*
 * Declares the contract for reading and writing discipline action records, covering eight
 * operations: delete by id, list deletions, list records, fetch by id, partition query, list key
 * changes, create and replace. Each operation comes in four shapes. The plain form returns the
 * body type or nothing, and the WithHttpInfo form returns that same type wrapped in ApiResponse.
 * The Async and AsyncWithHttpInfo forms return Tasks of those two. Every parameter except id and
 * the record body defaults to null, so a caller can leave out any filter or paging input.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// The interface inherits IApiAccessor, so an implementation must supply that interface's
    /// members as well as the 32 declared here. Adding a member to either interface breaks every
    /// existing implementer.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the id plus an optional ifMatch string, and unlike the read operations it
        /// has no useSnapshot parameter. Its WithHttpInfo twin returns ApiResponse&lt;Object&gt;,
        /// which is the form to call when the response details matter more than the bare void
        /// result.
        /// </summary>
        void DeleteDisciplineActionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes and KeyChanges share one parameter list: offset, limit, the min/max
        /// change-version pair, totalCount and useSnapshot. That list has no pageToken or pageSize.
        /// The change versions are long?, so values beyond the int range fit.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The list query takes 19 parameters in a fixed order: four paging inputs (offset, limit,
        /// pageToken, pageSize), the change-version range, totalCount, eleven filters from
        /// disciplineActionIdentifier to relatedToZeroTolerancePolicy, and finally useSnapshot.
        /// Because all of them are optional, reordering same-typed neighbours still compiles but
        /// rebinds positional callers. For example, swapping offset and limit would make a call
        /// passing (0, 25) set limit to 0 and offset to 25.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same 19 parameters as the plain list form, in the same order. The two lists
        /// must stay identical so callers can switch between the plain and WithHttpInfo forms
        /// without changing arguments.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetch by id takes ifNoneMatch where the delete and replace operations take ifMatch, plus
        /// useSnapshot. Only id is required.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The partition query reuses the list's change-version range and its eleven filters in the
        /// same order. It replaces offset, limit, pageToken, pageSize and totalCount with a single
        /// int? number, giving 15 parameters. Its result is InlineResponse200 rather than a list of
        /// records.
        /// </summary>
        InlineResponse200 GetDisciplineActionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetDisciplineActionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change listing has exactly the same signature as Deletes and differs only in its
        /// element type, TrackedChangesRalvoBexDisciplineActionKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the record, with no id or ifMatch. The replace operation below needs
        /// the id first, the record second and an optional ifMatch third.
        /// </summary>
        void PostDisciplineAction(RalvoBexDisciplineAction disciplineAction);
        ApiResponse<Object> PostDisciplineActionWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        void PutDisciplineAction(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        ApiResponse<Object> PutDisciplineActionWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        /// <summary>
        /// From here the eight operations repeat as Tasks, in the same order and with parameter
        /// lists identical to their synchronous twins. The plain async delete returns a bare Task,
        /// matching the void sync form.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The async list form keeps the same 19-parameter order, so the same caution about
        /// positional binding applies.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The async partition query wraps the same InlineResponse200 body type as its sync form in
        /// a Task.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetDisciplineActionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetDisciplineActionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, long? responsibilitySchoolId = null, long? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? relatedToZeroTolerancePolicy = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The async create and replace return a bare Task in the plain variant and
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; in the WithHttpInfo variant, mirroring the void
        /// sync signatures.
        /// </summary>
        System.Threading.Tasks.Task PostDisciplineActionAsync(RalvoBexDisciplineAction disciplineAction);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        System.Threading.Tasks.Task PutDisciplineActionAsync(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
    }
}
