/*
 * Declares the client contract for one resource collection: deleting an item by id, listing
 * deletions, listing items with filters, fetching one item by id, listing key changes, creating an
 * item and replacing an item by id. Each of these seven operations appears four times, as a
 * blocking call and as a Task-returning call. Each of those either returns the model directly or
 * wraps it in ApiResponse through the WithHttpInfo variant. The interface holds no state and
 * requires no call order, so implementations can be swapped behind it.
 */
namespace MelbeLix.Sdk.v6.Api.Resources
{
    using MelbeLix.Sdk.v6.Models.Resources;
    using MelbeLix.Sdk.Client;
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    /// <summary>
    /// Inheriting IApiAccessor means every implementation must satisfy that contract as well as the
    /// 28 methods declared here. A new operation needs all four forms, so that the blocking, async,
    /// plain and WithHttpInfo sets stay matched.
    /// </summary>
    public interface IStudentInterventionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null, so callers may leave it out. The void
        /// return gives no status back, which is why the WithHttpInfo form sits beside it.
        /// </summary>
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);
        /// <summary>
        /// The type argument is Object because no model type is declared for this result, so the
        /// caller works with the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<Object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null, so a caller can name only what it
        /// needs, for example DeletesStudentInterventionAttendanceEvents(limit: 25,
        /// minChangeVersion: 100). The change-version bounds are long, while offset and limit are
        /// int.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All sixteen parameters are optional, so a call with no arguments matches the signature.
        /// The filters mix types: eventDate is DateTime?, eventDuration is double? and
        /// interventionDuration is int?, and snapshotIdentifier comes last.
        /// </summary>
        List<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads take ifNoneMatch where the writes take ifMatch. Both are optional strings, and
        /// snapshotIdentifier is the last optional parameter here, as in the list reads.
        /// </summary>
        RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters in the same order as the deletions listing and differs
        /// only in the element type of the returned list.
        /// </summary>
        List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange> KeyChangesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone and no id, while replacement takes both the id and the
        /// model, plus an optional ifMatch.
        /// </summary>
        void PostStudentInterventionAttendanceEvent(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        ApiResponse<Object> PostStudentInterventionAttendanceEventWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        void PutStudentInterventionAttendanceEvent(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The async half mirrors the blocking half parameter for parameter: a plain Task stands
        /// for a void call, and Task&lt;T&gt; stands for a call returning T.
        /// </summary>
        Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventDelete>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keep this parameter order identical to the blocking list call, because positional
        /// callers switching between the two forms depend on it.
        /// </summary>
        Task<List<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, matching the other async wrapper variants in this
        /// interface.
        /// </summary>
        Task<ApiResponse<RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>> KeyChangesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentInterventionAttendanceEventKeyChange>>> KeyChangesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStudentInterventionAttendanceEventAsync(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task<ApiResponse<Object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task PutStudentInterventionAttendanceEventAsync(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }
}
