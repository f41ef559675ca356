/*
 * Defines the calls for DisciplineAction resources: delete by id, list tracked deletions, query
 * with many optional filters, fetch by id, list key changes, create, and replace. Every operation
 * is offered as a blocking call, a blocking WithHttpInfo call that returns an ApiResponse wrapper,
 * and Task-returning async versions of both. The shape matches the descriptor interface, but the
 * list query takes many more filters, and a descriptor appears there as a string rather than an
 * integer key. All optional parameters default to null, and no state or call order is defined.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation supplies that contract's members along with the
    /// discipline action operations.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {

        /// <summary>
        /// Delete by id with an optional ifMatch. The void form returns nothing, so status or
        /// headers have to be read through the WithHttpInfo variant.
        /// </summary>
        void DeleteDisciplineActionById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task DeleteDisciplineActionByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists deletion records. Its paging and change-version parameters match the other list
        /// calls in name, type and order: offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount, then snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes eighteen optional parameters, several of them in same-typed neighbouring pairs or
        /// runs: two int? school ids, two double? lengths and three bool? indicators. A positional
        /// call that swaps any of these still compiles, so named arguments are the safer way to
        /// call this method. The descriptor filter is a string here, while the descriptors
        /// interface filters on an int? key. The id filter comes before the indicators, and
        /// snapshotIdentifier comes last.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list as the method above, but returns an ApiResponse wrapping the
        /// list, so callers can read response details alongside the records.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the async parameter list in the same order as the blocking one, so any change to the
        /// filters has to be repeated across all four query signatures.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);

        /// <summary>
        /// Requires a string id; ifNoneMatch and snapshotIdentifier are optional. It returns one
        /// RalvoBexDisciplineAction rather than a list.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Lists key-change records with the same paging and change-version arguments as the
        /// deletes listing.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates a discipline action from the body alone, with no id or ifMatch argument.
        /// </summary>
        void PostDisciplineAction(RalvoBexDisciplineAction disciplineAction);

        ApiResponse<Object> PostDisciplineActionWithHttpInfo(RalvoBexDisciplineAction disciplineAction);

        System.Threading.Tasks.Task PostDisciplineActionAsync(RalvoBexDisciplineAction disciplineAction);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo(RalvoBexDisciplineAction disciplineAction);

        /// <summary>
        /// Replaces the resource at id with the given body. The optional ifMatch comes last and
        /// defaults to null, in the same position in all four Put forms.
        /// </summary>
        void PutDisciplineAction(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        ApiResponse<Object> PutDisciplineActionWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        System.Threading.Tasks.Task PutDisciplineActionAsync(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

        /// <summary>
        /// The async WithHttpInfo form of Put returns a Task of ApiResponse&lt;Object&gt;, since a
        /// replace has no typed body to return.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);

    }
}
