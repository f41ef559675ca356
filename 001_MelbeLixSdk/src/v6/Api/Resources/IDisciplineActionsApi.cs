/*
 * Declares the client contract for discipline action records: delete one by id, list with filters,
 * fetch one by id, list tracked deletions and key changes, create, and replace by id. Each of
 * these seven operations has four forms: a plain synchronous call, a synchronous WithHttpInfo call
 * that returns an ApiResponse wrapper, and an Async counterpart of each that returns a Task. All
 * four forms of an operation take the same parameters in the same order. Callers pick a form by
 * whether they need the wrapper and whether they await.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementation has to provide that interface's members
    /// as well as the twenty-eight methods declared here.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. The method returns nothing, so a
        /// caller who needs the response wrapper has to use the WithHttpInfo form.
        /// </summary>
        void DeleteDisciplineActionById(string id, string ifMatch = null);
        /// <summary>
        /// This takes the same inputs as DeleteDisciplineActionById. It returns an ApiResponse of
        /// Object because the operation has no typed payload.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null, so a call with no arguments compiles.
        /// The six parameters match KeyChangesDisciplineActions exactly, and only the element type
        /// of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionDelete> DeletesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This returns the same list as DeletesDisciplineActions, wrapped in an ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All eighteen parameters are optional. First come the same five leading parameters as the
        /// tracked-change listings, then twelve typed filters mixing string, DateTime?, int?,
        /// double? and bool?, then snapshotIdentifier. Positional callers depend on this exact
        /// order, so inserting or reordering a parameter silently changes what their arguments bind
        /// to. Naming arguments avoids that.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        /// <summary>
        /// This list has to stay identical to GetDisciplineActions and to both Async forms, or the
        /// four forms stop being interchangeable.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required, while ifNoneMatch and snapshotIdentifier default to null. Unlike
        /// GetDisciplineActions, this takes none of the offset, limit, change-version or filter
        /// parameters.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// This shares its six-parameter list with DeletesDisciplineActions. Each result item is a
        /// TrackedChangesRalvoBexDisciplineActionKeyChange rather than a full record.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionKeyChange> KeyChangesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This takes only the RalvoBexDisciplineAction body. Unlike PutDisciplineAction it has no
        /// id or ifMatch parameter.
        /// </summary>
        void PostDisciplineAction(RalvoBexDisciplineAction disciplineAction);
        ApiResponse<Object> PostDisciplineActionWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        /// <summary>
        /// id and disciplineAction are both required and come before the optional ifMatch, so
        /// ifMatch is the only argument a caller can omit.
        /// </summary>
        void PutDisciplineAction(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        ApiResponse<Object> PutDisciplineActionWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        /// <summary>
        /// The Async forms mirror the synchronous ones above one for one. Plain forms return Task
        /// or Task&lt;T&gt;, and WithHttpInfo forms return Task&lt;ApiResponse&lt;T&gt;&gt;. The
        /// suffix order is AsyncWithHttpInfo, and any new method should follow it to stay
        /// consistent.
        /// </summary>
        Task DeleteDisciplineActionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexDisciplineActionDelete>> DeletesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionDelete>>> DeletesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same eighteen-parameter order as GetDisciplineActions, and the same caution
        /// about positional arguments applies.
        /// </summary>
        Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexDisciplineActionKeyChange>> KeyChangesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionKeyChange>>> KeyChangesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the awaitable form of PostDisciplineAction. Because the Task carries no result,
        /// callers who need the response use PostDisciplineActionAsyncWithHttpInfo.
        /// </summary>
        Task PostDisciplineActionAsync(RalvoBexDisciplineAction disciplineAction);
        Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        Task PutDisciplineActionAsync(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
    }
}
