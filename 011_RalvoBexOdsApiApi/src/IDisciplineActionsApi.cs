/*
 * Declares the client contract for discipline-action resources. It covers six operations: delete
 * by id, list deleted entries, list with filters, fetch by id, create, and replace by id. Each
 * operation comes in four forms: a plain call, a WithHttpInfo call that wraps the same result in
 * ApiResponse (Object where the plain call is void), and Task-returning async versions of both.
 * Callers can depend on this interface instead of a concrete class. No shared state or required
 * call order is expressed here, and every optional argument defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementation must supply all 24 members below, as well as whatever IApiAccessor
    /// requires, since this interface inherits it.
    /// </summary>
    public interface IDisciplineActionsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and has no default. ifMatch defaults to null, so an implementation cannot
        /// tell an omitted ifMatch from an explicit null.
        /// </summary>
        void DeleteDisciplineActionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while the change-version bounds are long?, so a version bound
        /// can exceed int.MaxValue (2147483647) but a paging value cannot. Nothing in the signature
        /// requires minChangeVersion to be at most maxChangeVersion, or paging values to be
        /// non-negative.
        /// </summary>
        List<DeletedResource> DeletesDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// There are 18 optional parameters, several of them sharing a type, such as the three
        /// adjacent bool? flags near the end. Callers should pass filters by name, because adding a
        /// parameter anywhere but the end would silently shift positional arguments of the same
        /// type.
        /// </summary>
        List<RalvoBexDisciplineAction> GetDisciplineActions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors GetDisciplineActions parameter for parameter but returns the list inside
        /// ApiResponse. A change to either signature should be repeated here and in both async
        /// forms, or the four forms drift apart.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id fetch takes no paging or field filters; only the required id plus the optional
        /// ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexDisciplineAction GetDisciplineActionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineAction> GetDisciplineActionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives only the model, with no separate id argument, and returns nothing in its
        /// plain form.
        /// </summary>
        void PostDisciplineAction(RalvoBexDisciplineAction disciplineAction);
        ApiResponse<Object> PostDisciplineActionWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        /// <summary>
        /// Put receives the id as its own required string, next to the model and an optional
        /// ifMatch.
        /// </summary>
        void PutDisciplineAction(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        ApiResponse<Object> PutDisciplineActionWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        /// <summary>
        /// The async section repeats the synchronous members in the same order. void becomes Task,
        /// T becomes Task&lt;T&gt;, and the WithHttpInfo suffix follows Async in the name.
        /// </summary>
        Task DeleteDisciplineActionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteDisciplineActionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexDisciplineAction>> GetDisciplineActionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexDisciplineAction>>> GetDisciplineActionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string disciplineActionIdentifier = null, DateTime? disciplineDate = null, string studentUniqueId = null, int? responsibilitySchoolId = null, int? assignmentSchoolId = null, string disciplineActionLengthDifferenceReasonDescriptor = null, double? actualDisciplineActionLength = null, double? disciplineActionLength = null, string id = null, bool? iepPlacementMeetingIndicator = null, bool? receivedEducationServicesDuringExpulsion = null, bool? relatedToZeroTolerancePolicy = null, string snapshotIdentifier = null);
        Task<RalvoBexDisciplineAction> GetDisciplineActionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexDisciplineAction>> GetDisciplineActionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostDisciplineActionAsync(RalvoBexDisciplineAction disciplineAction);
        Task<ApiResponse<Object>> PostDisciplineActionAsyncWithHttpInfo(RalvoBexDisciplineAction disciplineAction);
        Task PutDisciplineActionAsync(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
        Task<ApiResponse<Object>> PutDisciplineActionAsyncWithHttpInfo(string id, RalvoBexDisciplineAction disciplineAction, string ifMatch = null);
    }
}
