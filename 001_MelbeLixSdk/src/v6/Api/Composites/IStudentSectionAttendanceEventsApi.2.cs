/*
 * Declares the client contract for student section attendance event records. Its shape matches the
 * association contract: seven operations, each with a sync, a sync WithHttpInfo, an async and an
 * async WithHttpInfo member. Only the model types and the query filter list differ. The
 * WithHttpInfo forms wrap the result in ApiResponse<T>, and void operations use
 * ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must provide all 28 members plus those of IApiAccessor. A signature change here
    /// breaks every implementing class until it is updated to match.
    /// </summary>
    public interface IStudentSectionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. As with every optional parameter in this interface, calls made
        /// through an interface-typed reference pick up the null default declared here at compile
        /// time.
        /// </summary>
        void DeleteStudentSectionAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentSectionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset, limit, the change-version bounds, totalCount and snapshotIdentifier are all
        /// nullable with null defaults, so each can be omitted on its own.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAttendanceEventDelete> DeletesStudentSectionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAttendanceEventDelete>> DeletesStudentSectionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This query takes 21 optional parameters of mixed types: DateTime? eventDate, double?
        /// eventDuration, int? sectionAttendanceDuration, and strings for arrivalTime and
        /// departureTime. Reaching studentUniqueId positionally needs the 12 parameters before it,
        /// from offset through sessionName, so named arguments are the safer call style. Adding a
        /// parameter other than at the end would shift positional callers.
        /// </summary>
        List<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Repeats the 21-parameter list of GetStudentSectionAttendanceEvents exactly. Keep it in
        /// step with that member and both async query members.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one event model. id is required, and ifNoneMatch and snapshotIdentifier are
        /// optional.
        /// </summary>
        RalvoBexStudentSectionAttendanceEvent GetStudentSectionAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the six-parameter list of DeletesStudentSectionAttendanceEvents but returns
        /// key-change records instead of delete records.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSectionAttendanceEventKeyChange> KeyChangesStudentSectionAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSectionAttendanceEventKeyChange>> KeyChangesStudentSectionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the event model alone. The replace member below adds a required id and an
        /// optional ifMatch.
        /// </summary>
        void PostStudentSectionAttendanceEvent(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        ApiResponse<Object> PostStudentSectionAttendanceEventWithHttpInfo(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        void PutStudentSectionAttendanceEvent(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentSectionAttendanceEventWithHttpInfo(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The async section starts here. Each member returns Task or Task&lt;T&gt; to match the
        /// void or T result of its sync counterpart, with identical parameters and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentSectionAttendanceEventByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentSectionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAttendanceEventDelete>> DeletesStudentSectionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAttendanceEventDelete>>> DeletesStudentSectionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same 21 filters in the same order as the synchronous query, so the
        /// positional-call concern applies equally.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentSectionAttendanceEvent>>> GetStudentSectionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? sectionAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as GetStudentSectionAttendanceEventsById: a required id and two
        /// optional strings.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexStudentSectionAttendanceEvent> GetStudentSectionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentSectionAttendanceEvent>> GetStudentSectionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentSectionAttendanceEventKeyChange>> KeyChangesStudentSectionAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentSectionAttendanceEventKeyChange>>> KeyChangesStudentSectionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async create takes only the model. Its WithHttpInfo form below yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; because the plain form has no result.
        /// </summary>
        System.Threading.Tasks.Task PostStudentSectionAttendanceEventAsync(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentSectionAttendanceEventAsyncWithHttpInfo(RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent);
        /// <summary>
        /// id and the model are required and ifMatch defaults to null, matching
        /// PutStudentSectionAttendanceEvent.
        /// </summary>
        System.Threading.Tasks.Task PutStudentSectionAttendanceEventAsync(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentSectionAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentSectionAttendanceEvent studentSectionAttendanceEvent, string ifMatch = null);
    }
}
